
/*
 * Holds sale quantities in six units of measure and counts how many of them are in use.
 */
namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;

public class Cantidades
{
    public decimal? Piezas { get; set; }
    public decimal? Kilos { get; set; }
    public decimal? Fraccionado { get; set; }
    public decimal? MetrosCuadrados { get; set; }
    public decimal? MetrosCubicos { get; set; }
    public decimal? Pies { get; set; }
    /// <summary>
    /// Counts the measures that are neither null nor zero. For example, Piezas 3, Kilos 0, Pies
    /// null and Fraccionado -1 give 2, because negative values count too.
    /// </summary>
    public int NumeroRenglones
    {
        get
        {
            int cuenta = 0;
            cuenta += Piezas.GetValueOrDefault(0) != 0 ? 1 : 0;
            cuenta += Kilos.GetValueOrDefault(0) != 0 ? 1 : 0;
            cuenta += Fraccionado.GetValueOrDefault(0) != 0 ? 1 : 0;
            cuenta += MetrosCuadrados.GetValueOrDefault(0) != 0 ? 1 : 0;
            cuenta += MetrosCubicos.GetValueOrDefault(0) != 0 ? 1 : 0;
            cuenta += Pies.GetValueOrDefault(0) != 0 ? 1 : 0;
            return cuenta;
        }
    }
}
