/*
 * Table response pairing purchase requisition listing requests with their rows.
 */
namespace PribeBex.Dto.Mivonex.Models.Compras;

public class ModelRespuestaListadoRequisicionCompras : ModelRespuestaTabla<PeticionListadoRequisicionCompras, RenglonRequisicionCompras>
{
}
