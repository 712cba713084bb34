/*
 * Open-accounts request that also carries one Cuenta.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

namespace PribeBex.Dto.Mivonex.Models.Restaurant;

public class RequestModelCuentaAbierta : RequestModelCuentasAbiertas
{
	public Cuenta Cuenta { get; set; }
}
