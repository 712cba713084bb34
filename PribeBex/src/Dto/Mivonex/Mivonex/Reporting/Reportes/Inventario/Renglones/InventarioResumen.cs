/*
 * Shapes an inventory summary report: a cut-off date, stock quantities by presentation for each
 * warehouse, and a cost valuation split by currency.
 */
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Prime.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.Renglones
{
    public class ExistenciasPresentacion : ModelBaseNombre
    {
        public Cantidades Cantidades { get; set; }
    }
    public class ValorMonetario
    {
        public List<MontoMonedaModel> Monedas { get; set; }
    }
    public class ResumenAlmacen : ModelBaseNombre
    {
        public List<ExistenciasPresentacion> Existencias { get; set; }
    }
    public class InventarioResumen
    {
        public DateTime? FechaCorte { get; set; }
        public List<ResumenAlmacen> Almacenes { get; set; }
        public ValorMonetario ValorCosto { get; set; }
        /// <summary>
        /// True only when at least one currency amount is nonzero, and negative amounts count. A
        /// null ValorCosto or Monedas, or an empty list, gives false.
        /// </summary>
        public bool TieneCosto => ValorCosto?.Monedas?.Any(m => m.Monto != decimal.Zero) == true;
    }
}
