/*
 * One row of a per-instance price report. It holds item, list, unit, inventory and layer keys with
 * cost and price figures. The MonedaLocal and CostoActual amounts are non-nullable decimals that
 * default to 0. The MonedaExtranjera, Original and exchange-rate amounts are nullable, so an
 * absent conversion reads as null.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalPrecios
{
    /// <summary>
    /// A Guid here, while several sibling report rows store IdInstancia as a string, so joining
    /// across them needs a conversion.
    /// </summary>
    public Guid IdInstancia { get; set; }
    public string IdItem { get; set; }
    public string IdLista { get; set; }
    public string IdUnidad { get; set; }
    public string Inv { get; set; }
    public string ItemCapaCodigo { get; set; }
    public decimal CostoActualMonedaLocal { get; set; }
    public decimal PrecioMonedaLocal { get; set; }
    public decimal PrecioMonedaLocalMasIva { get; set; }
    public string MonedaExtranjera { get; set; }
    public decimal? PrecioMonedaExtranjera { get; set; }
    public decimal? PrecioMonedaExtranjeraMasIva { get; set; }
    public decimal? PrecioMonedaExtranjeraTasaDeCambio { get; set; }
    public decimal? PrecioOriginal { get; set; }
    public string PrecioOriginalMoneda { get; set; }
    public decimal? PrecioOriginalMasIva { get; set; }
    public decimal? CostoOriginal { get; set; }
    public string CostoOriginalMoneda { get; set; }
    public decimal? CostoOriginalTasaDeCambio { get; set; }
}
