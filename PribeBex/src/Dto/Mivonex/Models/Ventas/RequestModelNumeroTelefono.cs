/*
 * Request model carrying one NumeroTelefonico, split into country code and body.
 */
using PribeBex.Dto.Mivonex.Models.Tipos;

namespace PribeBex.Dto.Mivonex.Models.Ventas;

public class RequestModelNumeroTelefono : RequestModelBase
{
	public NumeroTelefonico Telefono { get; set; }
}
