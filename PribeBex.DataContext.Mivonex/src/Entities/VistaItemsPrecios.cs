/*
 * Gathers price-list, cost, currency, tax and fixed-margin values for one IdItem and IdLista in a
 * flat object of settable properties. Many fields are nullable value types, so calculations mixing
 * them produce null whenever any one of them is null.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class VistaItemsPrecios
{
    /// <summary>
    /// = null! only silences nullable warnings. IdLista, and likewise IdItem, holds null until
    /// something assigns it.
    /// </summary>
    public string IdLista { get; set; } = null!;

    public string? Descripcion { get; set; }

    public int ClaseI { get; set; }

    public decimal? PorcentajeUtilidad { get; set; }

    public DateTime? FechaPrecio { get; set; }

    public int? Plu { get; set; }

    public bool EsCostoMonedaExtranjera { get; set; }

    public decimal? CostoActual { get; set; }

    public decimal? CostoActualMercado { get; set; }

    public decimal? CostoDdpfijado { get; set; }

    public decimal? CostoMonedaExtranjeraCalculado { get; set; }

    public string? MonedaExtranjeraCosto { get; set; }

    /// <summary>
    /// Unlike the nullable TasaDeCambio, this property reads 0 when unset, and decimal division by
    /// 0 throws DivideByZeroException.
    /// </summary>
    public decimal TasaDeCambioCosto { get; set; }

    public decimal CostoAnteriorMonedaLocal { get; set; }

    public byte? TipoFinanciamiento { get; set; }

    public string? Inv { get; set; }

    public string? ItemCapaCodigo { get; set; }

    public string? IdUnidad { get; set; }

    public decimal? Precio { get; set; }

    public string? MonedaExtranjeraPrecio { get; set; }

    public string IdItem { get; set; } = null!;

    public byte? Exento { get; set; }

    public byte? Fijo { get; set; }

    public decimal? Alicuota { get; set; }

    public decimal? MargenFijado { get; set; }

    public decimal? MargenFijadoRestarDespuesDeRedondear { get; set; }

    public bool? MargenFijadoRedondearBaseImponible { get; set; }

    public decimal? TasaDeCambio { get; set; }

    /// <summary>
    /// A non-nullable decimal that defaults to 0, so anything multiplied by an unset Multiplicador
    /// becomes 0.
    /// </summary>
    public decimal Multiplicador { get; set; }

    public int? MargenFijadoModalidad { get; set; }

    public decimal? MargenFijadoRedondearA { get; set; }

    public string? AbreviaturaUnidadMostrar { get; set; }
}
