/*
 * Request model typed over a payment notification.
 */
namespace PribeBex.Dto.Mivonex.Models.Cuentas.Clientes;

public class RequestModelNotificacionPago : RequestModelBase<NotificacionPagoModel>;
