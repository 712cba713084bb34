/*
 * Breaks down one tax of an inventory line with exempt, taxable base, rate, tax and rebate
 * figures. It has the same shape as MovimientoCuentaImpuestos minus the retention, Red* and
 * RebajaClaseBase fields. The line lists these rows in its MovimientoInventarioImpuestosA
 * collection.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoInventarioImpuestosA
{
    public int IdMovimientoInventario { get; set; }

    public string IdImpuesto { get; set; } = null!;

    /// <summary>
    /// These amounts are decimal?, so arithmetic on them yields null if any operand is null. For
    /// example, BaseImponible = 50 with Alicuota = null gives a null product.
    /// </summary>
    public decimal? Exento { get; set; }

    public decimal? BaseImponible { get; set; }

    public decimal? Alicuota { get; set; }

    public decimal? Impuesto { get; set; }

    public decimal DesglosarAdicional { get; set; }

    public string DenominacionDesgloseAdicional { get; set; } = null!;

    public bool EsRebaja { get; set; }

    public decimal? RebajaAlicuotaBase { get; set; }

    public int? RebajaBaseLegal { get; set; }

    public string CodigoImpuesto { get; set; } = null!;

    public int TipoAlicuota { get; set; }

    public decimal? BaseImponibleUnidades { get; set; }

    public virtual Impuestos IdImpuestoNavigation { get; set; } = null!;

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; } = null!;
}
