using PribeBex.Base.Fichas.ElementosBusqueda;

namespace PribeBex.Base.Modelos.Reporting;

/// <summary>
/// Paginación de un reporte.
/// </summary>
public class DatosPaginacion : Paginacion
{
}
