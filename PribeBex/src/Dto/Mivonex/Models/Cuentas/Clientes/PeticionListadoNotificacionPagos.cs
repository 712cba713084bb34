/*
 * Paging request with an optional verified filter and an all-users switch that is off by default.
 */
namespace PribeBex.Dto.Mivonex.Models.Cuentas.Clientes;

public class PeticionListadoNotificacionPagos : RequestModelPaginacionBase
{
    public bool? Verificado { get; set; }
    public bool TodosLosUsuarios { get; set; } = false;
}
