/*
 * Extends the pin-based request with the item count entry to update.
 */
using PribeBex.Dto.Mivonex.Mivonex.BO.Inventario;

namespace PribeBex.Dto.Mivonex.Models.Inventario;
public class RequestModelConteoItem : RequestModelPinBase
{
	public InfoItemTomaInventarioDetalles ConteoActualizar { get; set; }
}
