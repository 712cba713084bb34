/*
 * Request model whose payload is a date range.
 */
using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Models.Primitivos;
public class RequestModelRangoFecha : RequestModelBase<RangoFechasModel>
{ }
