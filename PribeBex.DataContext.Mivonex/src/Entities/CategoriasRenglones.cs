/*
 * Line category record whose Aplica flags say in which flows it may be used, plus active and
 * system flags and Mp settings.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CategoriasRenglones
{
    public string IdCategoria { get; set; }

    public string Descripcion { get; set; }

    /// <summary>
    /// The Aplica flags are nullable bytes rather than bools, so callers must handle null as well
    /// as zero and non-zero values.
    /// </summary>
    public byte? AplicaVentasPorOficina { get; set; }

    public byte? AplicaPuntoDeVenta { get; set; }

    public byte? AplicaIngresoMercancia { get; set; }

    public byte? AplicaEgresoMercancia { get; set; }

    public byte? Activo { get; set; }

    public byte? Sistema { get; set; }

    public byte? Mprofiler { get; set; }

    public string MpTipo { get; set; }

    public string MpDestino { get; set; }

    public int? MpTipoLinea { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Inventory movements that use this category; starts as an empty list.
    /// </summary>
    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();
}
