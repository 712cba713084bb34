/*
 * Holds one tax line of an account movement for a given IdImpuesto: exempt, taxable base, rate,
 * tax, retention, Red* and rebate figures. IdMovimientoCuenta ties it to the MovimientoCuenta
 * whose MovimientoCuentaImpuestos collection lists it, and IdImpuestoNavigation reaches the tax
 * definition.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoCuentaImpuestos
{
    public int IdMovimientoCuenta { get; set; }

    public string IdImpuesto { get; set; } = null!;

    /// <summary>
    /// Most amounts are decimal?, so a product such as BaseImponible * Alicuota is null whenever
    /// either operand is null.
    /// </summary>
    public decimal? Exento { get; set; }

    public decimal? BaseImponible { get; set; }

    public decimal? Alicuota { get; set; }

    public decimal? Impuesto { get; set; }

    public decimal? BaseRetencion { get; set; }

    public decimal? AlicuotaRetencion { get; set; }

    public decimal? MontoRetencion { get; set; }

    public decimal? RedExento { get; set; }

    public decimal? RedBi { get; set; }

    public decimal? RedImpuesto { get; set; }

    public decimal DesglosarAdicional { get; set; }

    public string DenominacionDesgloseAdicional { get; set; } = null!;

    public bool EsRebaja { get; set; }

    public decimal? RebajaAlicuotaBase { get; set; }

    public int? RebajaBaseLegal { get; set; }

    public int? RebajaClaseBase { get; set; }

    public string CodigoImpuesto { get; set; } = null!;

    public int TipoAlicuota { get; set; }

    public decimal? BaseImponibleUnidades { get; set; }

    public virtual Impuestos IdImpuestoNavigation { get; set; } = null!;

    public virtual MovimientoCuenta IdMovimientoCuentaNavigation { get; set; } = null!;
}
