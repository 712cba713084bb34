/*
 * One tax line of a purchase, tied to Compras by IdCompra and to a tax by IdImpuesto. It holds
 * base, rate, tax, withholding, reduced-rate and rebate figures as stored values, with nothing
 * computed.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class ComprasImpuestos
{
    public int IdCompra { get; set; }

    public string IdImpuesto { get; set; } = null!;

    public decimal? Exento { get; set; }

    public decimal? BaseImponible { get; set; }

    public decimal? Alicuota { get; set; }

    /// <summary>
    /// Impuesto is not derived from BaseImponible and Alicuota: for a base of 100 at rate 16, the
    /// class holds whatever was assigned, 16 or otherwise.
    /// </summary>
    public decimal? Impuesto { get; set; }

    public decimal? BaseRetencion { get; set; }

    public decimal? AlicuotaRetencion { get; set; }

    public decimal? MontoRetencion { get; set; }

    public decimal? RedExento { get; set; }

    public decimal? RedBi { get; set; }

    public decimal? RedImpuesto { get; set; }

    public decimal DesglosarAdicional { get; set; }

    public string DenominacionDesgloseAdicional { get; set; } = null!;

    public int? RenglonRetencionTxt { get; set; }

    public bool EsRebaja { get; set; }

    public decimal? RebajaAlicuotaBase { get; set; }

    public int? RebajaBaseLegal { get; set; }

    public int? RebajaClaseBase { get; set; }

    public string CodigoImpuesto { get; set; } = null!;

    public int TipoAlicuota { get; set; }

    public decimal? BaseImponibleUnidades { get; set; }

    /// <summary>
    /// Non-nullable, so it reads 0 on a new instance rather than null.
    /// </summary>
    public decimal FactorDeCambio { get; set; }

    public virtual Compras IdCompraNavigation { get; set; } = null!;

    public virtual Impuestos IdImpuestoNavigation { get; set; } = null!;
}
