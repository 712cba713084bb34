/*
 * AjusteInventario is the header of an inventory adjustment: who made it, when and why, its
 * totals, the filters it was built with, and links to a sale, an inventory, a currency and a
 * company site. Its lines are AjusteInventarioRenglones rows, and related EgresoMercancia,
 * IngresoMercancia and MovimientoInventarioA rows hang off it as collections.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class AjusteInventario
{

    public int IdAjuste { get; set; }
    public DateTime? Fecha { get; set; }
    public string RealizadoPor { get; set; }
    public string Motivo { get; set; }
    public byte? AjusteRealizado { get; set; }
    /// <summary>
    /// The four totals are stored values; this class does not sum them from
    /// AjusteInventarioRenglones, so they change only when set.
    /// </summary>
    public decimal? TotalCantidadFisica { get; set; }
    public decimal? TotalCantidadInventario { get; set; }
    public decimal? TotalCostoFisico { get; set; }
    public decimal? TotalCostoInventario { get; set; }
    public string IdCompania { get; set; }
    public string Estacion { get; set; }
    public byte? RenglonesArchivados { get; set; }
    public string Optimizacion { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }
    public string Inv { get; set; }
    public string IdSedeCompania { get; set; }
    public int? IdLoteTransporte { get; set; }
    public bool Sistema { get; set; }
    public int? IdVentaAnulada { get; set; }
    public string MonedaTransaccion { get; set; }
    public int Version { get; set; }
    public bool EsChequeo { get; set; }
    /// <summary>
    /// The Filtro members record the selection criteria as plain strings and one nullable bool; a
    /// null FiltroSoloExistencia is a third state, distinct from false.
    /// </summary>
    public string FiltroIdDeposito { get; set; }
    public string FiltroClaseDepartamento { get; set; }
    public string FiltroDepartamento { get; set; }
    public string FiltroMarca { get; set; }
    public string FiltroItemDesde { get; set; }
    public string FiltroItemHasta { get; set; }
    public bool? FiltroSoloExistencia { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }
    public virtual Ventas IdVentaAnuladaNavigation { get; set; }
    public virtual Inventarios InvNavigation { get; set; }
    public virtual Monedas MonedaTransaccionNavigation { get; set; }
    /// <summary>
    /// Every collection starts empty, so code can add to it or enumerate it on a new instance
    /// without a null check.
    /// </summary>
    public virtual ICollection<AjusteInventarioRenglones> AjusteInventarioRenglones { get; set; } = [];
    public virtual ICollection<EgresoMercancia> EgresoMercancia { get; set; } = [];
    public virtual ICollection<IngresoMercancia> IngresoMercancia { get; set; } = [];
    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = [];
}
