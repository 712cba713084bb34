/*
 * Table response that pairs the sold-equipment listing request with its row type.
 */
using PribeBex.Dto.Mivonex.Mivonex.BO.Afiliados.Renglones;

namespace PribeBex.Dto.Mivonex.Models.Afiliados;

public class ModelRespuestaEquiposVendidos : ModelRespuestaTabla<PeticionListadoEquiposVendidosTerceros, RenglonEquiposVendidosTerceros>
{
}
