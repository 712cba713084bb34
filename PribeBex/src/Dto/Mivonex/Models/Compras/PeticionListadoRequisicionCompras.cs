
namespace PribeBex.Dto.Mivonex.Models.Compras;

/// <summary>
/// Objeto utilizado para realizar peticiones al service agregando parametros de búsqueda
/// </summary>
public class PeticionListadoRequisicionCompras : RequestModelPaginacionBase
{
    
}
