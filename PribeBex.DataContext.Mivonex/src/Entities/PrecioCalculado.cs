/*
 * Carries the inputs and result of one price calculation for an item, unit and list: costs, tax
 * rates, exchange rates, fixed-margin settings and the resulting Precio. It has no behaviour of
 * its own. Several members share their names with ListaDePrecios fields.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class PrecioCalculado
{
    public string? CodigoInventario { get; set; }
    public string? CodigoItem { get; set; }
    public string? CodigoUnidad { get; set; }
    public string? CodigoCapa { get; set; }
    public int ClaseI { get; set; }
    public string? CodigoLista { get; set; }
    public bool MonedaExtranjeraRedondearIvaIncluido { get; set; }
    public decimal? PorcentajeUtilidad { get; set; }
    public byte PrecisionDec { get; set; }
    public DateTime? FechaPrecio { get; set; }
    public int? Plu { get; set; }
    public decimal? CostoActual { get; set; }
    public decimal? CostoActualMercado { get; set; }
    public decimal? CostoActualDDP { get; set; }
    public decimal? CostoActualDDPTasa { get; set; }
    public decimal? PorcentajeCAP { get; set; }
    public byte? TipoFinanciamiento { get; set; }
    public string? MonedaExtranjera { get; set; }
    public decimal? Precio { get; set; }
    public bool Exento { get; set; }
    public bool? Fijo { get; set; }
    public decimal? AlicuotaIva { get; set; }
    public decimal? AlicuotaInc { get; set; }
    public decimal? MargenFijado { get; set; }
    /// <summary>
    /// These MargenFijado settings correspond by name to the ListaDePrecios rounding fields
    /// RestarLuegoDeRedondear, RedondearEnMonedaLocal and RedondearBaseImponible. Unlike those,
    /// they are nullable, so an unset value can be told apart from false or zero.
    /// </summary>
    public decimal? MargenFijadoRestarDespuesDeRedondear { get; set; }
    public bool? MargenFijadoRedondearEnMonedaLocal { get; set; }
    public bool? MargenFijadoRedondearBaseImponible { get; set; }
    public decimal? TasaDeCambio { get; set; }
    /// <summary>
    /// One of the few non-nullable numbers here, so it reads as zero unless set, while the rates
    /// around it read as null.
    /// </summary>
    public decimal Multiplicador { get; set; }
    public decimal? TasaDeCambioDolar { get; set; }
    public int? MargenFijadoModalidad { get; set; }
    public decimal? MargenFijadoRedondearA { get; set; }
    public decimal? SugerirDescuento { get; set; }
    public string? AbreviaturaUnidadMostrar { get; set; }
}
