/*
 * A wide price-table row. It has one instance, inventory, item, unit, layer and deposit key with
 * nullable cost and existence, then ten numbered slots, 01 to 10. Each slot is a V string,
 * nullable P and G decimals and a T string. The slots are separate properties rather than a
 * collection, so code that walks them must name each one, and adding an eleventh slot means adding
 * four properties.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalTablaPrecios
{
    /// <summary>
    /// A Guid, matching RptTemporalPrecios and RptTemporalResumenKardexInv but not the string-keyed
    /// report rows.
    /// </summary>
    public Guid IdInstancia { get; set; }
    public string Inv { get; set; }
    public string IdItem { get; set; }
    public string IdUnidad { get; set; }
    public string ItemCapaCodigo { get; set; }
    public string IdDeposito { get; set; }
    public decimal? Costo { get; set; }
    public decimal? Existencia { get; set; }
    /// <summary>
    /// Slot 01. Every later slot repeats this V, P, G, T order with its own number, and any slot
    /// may stay entirely null.
    /// </summary>
    public string V01 { get; set; }
    public decimal? P01 { get; set; }
    public decimal? G01 { get; set; }
    public string T01 { get; set; }
    public string V02 { get; set; }
    public decimal? P02 { get; set; }
    public decimal? G02 { get; set; }
    public string T02 { get; set; }
    public string V03 { get; set; }
    public decimal? P03 { get; set; }
    public decimal? G03 { get; set; }
    public string T03 { get; set; }
    public string V04 { get; set; }
    public decimal? P04 { get; set; }
    public decimal? G04 { get; set; }
    public string T04 { get; set; }
    public string V05 { get; set; }
    public decimal? P05 { get; set; }
    public decimal? G05 { get; set; }
    public string T05 { get; set; }
    public string V06 { get; set; }
    public decimal? P06 { get; set; }
    public decimal? G06 { get; set; }
    public string T06 { get; set; }
    public string V07 { get; set; }
    public decimal? P07 { get; set; }
    public decimal? G07 { get; set; }
    public string T07 { get; set; }
    public string V08 { get; set; }
    public decimal? P08 { get; set; }
    public decimal? G08 { get; set; }
    public string T08 { get; set; }
    public string V09 { get; set; }
    public decimal? P09 { get; set; }
    public decimal? G09 { get; set; }
    public string T09 { get; set; }
    public string V10 { get; set; }
    public decimal? P10 { get; set; }
    public decimal? G10 { get; set; }
    public string T10 { get; set; }
}
