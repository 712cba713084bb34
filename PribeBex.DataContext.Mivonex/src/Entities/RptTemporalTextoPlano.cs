/*
 * One numbered line of plain text per instance, with an optional size, report class and report
 * code.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalTextoPlano
{
    public string IdInstancia { get; set; }
    public int Linea { get; set; }
    public string Texto { get; set; }
    public int? Tamano { get; set; }
    public int? ClaseReporte { get; set; }
    public int? CodigoReporte { get; set; }
}
