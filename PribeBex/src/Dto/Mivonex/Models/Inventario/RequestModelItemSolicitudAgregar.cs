/*
 * Extends the pin-based request with a SolicitudItemAgregar payload.
 */
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;

namespace PribeBex.Dto.Mivonex.Models.Inventario;
public class RequestModelItemSolicitudAgregar : RequestModelPinBase
{
	public SolicitudItemAgregar Solicitud { get; set; }
}
