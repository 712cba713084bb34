/*
 * Three members numbered implicitly 0 to 2; FechaValidacion is the default.
 */
namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas
{
    public enum RestriccionCampoFechaVenta
    {
        FechaValidacion,
        FechaCreacion,
        FechaAnulacion
    }
}
