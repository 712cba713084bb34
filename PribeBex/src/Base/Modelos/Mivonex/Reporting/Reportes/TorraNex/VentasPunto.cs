/*
 * Bundles the data of a per-point sales report: rows per point, recent monthly totals, and amounts
 * by department and by brand, each as a pair of lists. ReporteVentasPunto carries this bundle as
 * the object of ReporteBaseObjeto.
 */
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.TorraNex.Renglones;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Renglones;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.TorraNex;

public class VentasPunto
{
    public List<RenglonVentaPunto> VentasPorPunto { get; set; }
    public List<FechaMonto> UltimasVentasMensuales { get; set; }
    public List<CodigoDescripcionMonto> VentasPorDepartamento { get; set; }
    public List<CodigoDescripcionMonto> VentasPorDepartamentoPie { get; set; }
    public List<CodigoDescripcionMonto> VentasPorMarca { get; set; }
    public List<CodigoDescripcionMonto> VentasPorMarcaPie { get; set; }
}

public class ReporteVentasPunto : ReporteBaseObjeto<VentasPunto>
{
    public ReporteVentasPunto() { }
}
