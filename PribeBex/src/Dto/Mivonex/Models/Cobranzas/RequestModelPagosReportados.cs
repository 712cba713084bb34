/*
 * Request model that carries a whole set of reported payments.
 */
namespace PribeBex.Dto.Mivonex.Models.Cobranzas;

public class RequestModelPagosReportados: RequestModelBase
{
    public PagosReportados PagosReportados { get; set; }
}
