using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex.DB;
using PribeBex.Base.Modelos.Mivonex.DB.Webos.Tablas;
using PribeBex.Base.Modelos.Mivonex.Fichas.Fichas.Inventario;
using PribeBex.Base.Modelos.Mivonex.Fichas.Fichas.Inventario.Relaciones;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes;
using PribeBex.Base.Modelos.Mivonex.Fichas.Fichas.Ventas.Relaciones;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Inventario.Relaciones;
using PribeBex.Base.Tipos;
using PribeBex.Base.Modelos.Mivonex.Webos;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.Renglones;
using PribeBex.Prime.Models;
using PribeBex.Base.Modelos.Mivonex.Fichas.Fichas.Compras;
using PribeBex.Base.Modelos.Mivonex.Fichas.Fichas.Ventas;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Relaciones;
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.Base.Modelos.Mivonex.Fichas.Fichas.Ventas.HerramientasVentas;
using PribeBex.Base.Modelos.Mivonex.DB.Webos.Interfaces;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Inventario;

namespace PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario
{
    /// <summary>
    /// Inventory summary report whose content is a single InventarioResumen. It adds no members and
    /// does not override TieneDatos, so the base class decides whether the report has data.
    /// </summary>
    public class ReporteInventarioResumen : ReporteBaseObjeto<InventarioResumen>
    {


    }
}
