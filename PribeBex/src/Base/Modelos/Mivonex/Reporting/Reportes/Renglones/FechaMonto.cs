/*
 * Dated amount whose X renders only the date part of Fecha as yyyy-MM-dd.
 */
namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Renglones;

public class FechaMonto
{
    public DateTime Fecha { get; set; }
    public decimal Monto { get; set; }
    public string X => Fecha.ToString("yyyy-MM-dd");
}
