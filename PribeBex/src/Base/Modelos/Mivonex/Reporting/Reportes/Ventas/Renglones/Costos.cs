
namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;

public class Costos
{
    /// <summary>
    /// Example: Mercancia 80 and Produccion 20 give a Total of 100.
    /// </summary>
    public decimal Mercancia { get; set; }
    public decimal Produccion { get; set; }
    //de esta manera solo es calculable
    public decimal Total { get { return Mercancia + Produccion; } }
}
