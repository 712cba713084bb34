/*
 * A coded, described amount with its Pct share and a flag for showing it in a legend.
 */
namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Renglones;

public class CodigoDescripcionMonto
{
    public string Codigo { get; set; }
    public string Descripcion { get; set; }
    public decimal Monto { get; set; }
    public decimal Pct { get; set; }
    public bool MostrarEnLeyenda { get; set; }
}
