
namespace PribeBex.Dto.Mivonex.Models.Afiliados;

/// <summary>
/// Objeto utilizado para realizar peticiones al service agregando parametros de búsqueda
/// </summary>
public class PeticionListadoEquiposVendidosTerceros : RequestModelPaginacionBase
{
    /// <summary>
    /// Indica si se deben mostrar todos los afiliados creados por el usuario actual en cualquier periodo o la rango de fechas dada por fecha y fechaFin
    /// </summary>
    public bool TodosLosAfiliados { get; set; }
}
