/*
 * A second inventory summary row shape. It has instance, item, deposit and unit keys, and its
 * movement columns are named by kind. Entradas through TrasladosH and the two ajuste columns each
 * have a decimal twin with a C suffix, while the empaque columns have none. Every amount is a
 * non-nullable decimal that defaults to 0.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalResumenKardexInventario
{
    /// <summary>
    /// A string, unlike the Guid IdInstancia of RptTemporalResumenKardexInv.
    /// </summary>
    public string IdInstancia { get; set; }
    public string IdItem { get; set; }
    public string IdDeposito { get; set; }
    public string IdUnidad { get; set; }
    public DateTime Fecha { get; set; }
    public string OrigenInicial { get; set; }
    public decimal CantidadInicial { get; set; }
    public decimal Entradas { get; set; }
    public decimal TrasladosD { get; set; }
    public decimal Devoluciones { get; set; }
    public decimal Salidas { get; set; }
    public decimal Ventas { get; set; }
    public decimal TrasladosH { get; set; }
    public decimal CantidadActual { get; set; }
    public decimal Variacion { get; set; }
    /// <summary>
    /// A byte rather than a bool, so callers compare it with numeric values.
    /// </summary>
    public byte TieneMovimientos { get; set; }
    public decimal EntradasC { get; set; }
    public decimal TrasladosDC { get; set; }
    public decimal DevolucionesC { get; set; }
    public decimal SalidasC { get; set; }
    public decimal VentasC { get; set; }
    public decimal TrasladosHC { get; set; }
    public string Inv { get; set; }
    public string ItemCapaCodigo { get; set; }
    public decimal EntradaPorAjuste { get; set; }
    public decimal SalidaPorAjuste { get; set; }
    public decimal EntradaPorAjusteC { get; set; }
    public decimal SalidaPorAjusteC { get; set; }
    public decimal EntradaPorEmpaque { get; set; }
    public decimal SalidaPorEmpaque { get; set; }
}
