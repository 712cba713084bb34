/*
 * Wraps a single CxResumen as the content of a report object and adds no members of its own.
 */
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Cuentas.Renglones;

namespace PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Cuentas
{
    public class ReporteCxResumen : ReporteBaseObjeto<CxResumen>
    {

    }
}
