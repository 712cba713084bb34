/*
 * Adds a nullable ContadoCredito flag to the currency date-range request.
 */
namespace PribeBex.Dto.Mivonex.Models.Primitivos;

public class RequestModelRangoFechaMonedaContadoCredito : RequestModelRangoFechaMoneda
{
	public RequestModelRangoFechaMonedaContadoCredito() { }

	public bool? ContadoCredito { get; set; }
}
