/*
 * Wraps a single InventarioResumen as a report's content; it overrides nothing, so its data check
 * is the base report's.
 */
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.Renglones;
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;

namespace PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario
{
    public class ReporteInventarioResumen : ReporteBaseObjeto<InventarioResumen>
    {


    }
}
