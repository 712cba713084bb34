/*
 * Sales totals for one point of sale, with net, profit and grand total derived from the stored
 * amounts.
 */
using PribeBex.Base.Modelos.Fichas.ListadosRapidos;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.TorraNex.Renglones;

public class RenglonVentaPunto : RenglonListadoTituloDescripcion
{
    public string CodigoSede { get; set; }
    public decimal Piezas { get; set; }
    public decimal Kilos { get; set; }
    public decimal SubTotal { get; set; }
    public decimal Descuentos { get; set; }
    public decimal Neto => SubTotal - Descuentos;
    public decimal Costo { get; set; }
    /// <summary>
    /// SubTotal 200, Descuentos 20, Costo 120 and Impuestos 28.8 give Neto 180, Utilidad 60 and
    /// TotalGeneral 208.8; taxes never enter Utilidad.
    /// </summary>
    public decimal Utilidad => SubTotal - Descuentos - Costo;

    public decimal Impuestos { get; set; }
    public decimal TotalGeneral => SubTotal - Descuentos + Impuestos;

    public bool TieneDocumentoFiscal { get; set; }
}
