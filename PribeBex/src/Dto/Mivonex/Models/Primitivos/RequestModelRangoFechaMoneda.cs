/*
 * Date-range request with a currency code that defaults to USD.
 */
using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Models.Primitivos;
public class RequestModelRangoFechaMoneda : RequestModelBase<RangoFechasModel>
{
	public string CodigoMoneda { get; set; } = "USD";
}
