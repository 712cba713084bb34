/*
 * Header of one inventory check: when, by whom, why, for which company, site and deposit, and the
 * summed physical versus recorded quantities and costs. Its per-item lines live in
 * ChequeoInventarioRenglones and its resulting movements in MovimientoInventarioA.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ChequeoInventario
{
    public int IdChequeo { get; set; }

    public DateTime? Fecha { get; set; }

    public string RealizadoPor { get; set; }

    public string Motivo { get; set; }

    public byte? ChequeoRealizado { get; set; }

    /// <summary>
    /// Header totals are nullable ints and decimals stored as given; nothing here sums them from
    /// the lines, whose quantities are decimals.
    /// </summary>
    public int? TotalCantidadFisica { get; set; }

    public int? TotalCantidadInventario { get; set; }

    public decimal? TotalCostoFisico { get; set; }

    public decimal? TotalCostoInventario { get; set; }

    public int? Tipo { get; set; }

    public string IdCompania { get; set; }

    public string IdDeposito { get; set; }

    public byte? RenglonesArchivados { get; set; }

    public string Optimizacion { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string Inv { get; set; }

    public string IdSedeCompania { get; set; }

    /// <summary>
    /// Related Inventarios object for the Inv string.
    /// </summary>
    public virtual Inventarios InvNavigation { get; set; }

    /// <summary>
    /// Both collections start empty so a new check can be filled before saving.
    /// </summary>
    public virtual ICollection<ChequeoInventarioRenglones> ChequeoInventarioRenglones { get; set; } = new List<ChequeoInventarioRenglones>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();
}
