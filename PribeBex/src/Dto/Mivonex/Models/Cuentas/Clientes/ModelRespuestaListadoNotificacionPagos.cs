/*
 * Table response pairing notification listing requests with payment notifications.
 */
namespace PribeBex.Dto.Mivonex.Models.Cuentas.Clientes;

public class ModelRespuestaListadoNotificacionPagos : ModelRespuestaTabla<PeticionListadoNotificacionPagos, NotificacionPagoModel>
{
}
