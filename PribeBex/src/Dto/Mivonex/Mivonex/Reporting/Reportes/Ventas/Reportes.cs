/*
 * Declares the sales report types, each a single-object or list report whose TieneDatos override
 * decides whether there is anything to show.
 */
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes;
using PribeBex.Base.Modelos.DB;
using System.Collections.Generic;
using PribeBex.Base.Tipos;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.Renglones;
using PribeBex.Prime.Models;
using System.Linq;
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;

namespace PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas
{
    public class ReporteVentasResumen : ReporteBaseObjeto<Renglones.VentasResumen>
    {
        /// <summary>
        /// False when Contenido is null; otherwise it uses VentasResumen.TieneDatos, which ignores
        /// Saldo.
        /// </summary>
        public override bool TieneDatos => Contenido?.TieneDatos == true;
    }

    public class ReporteVentasModelString : ReporteBaseListado<RenglonVentaNombre>
    {
        /// <summary>
        /// Needs at least one row and every row reporting data, so a single empty row makes the
        /// whole report count as empty.
        /// </summary>
        public override bool TieneDatos => this.Any() == true && this.All(f => f.TieneDatos);
    }

    public class ReporteArticulosVendidosSeccion : ReporteBaseListado<RenglonArticuloVendidoSeccion>
    {
        /// <summary>
        /// Any row counts, even one without data of its own.
        /// </summary>
        public override bool TieneDatos => this.Any();
    }
    public class ReporteArticulosVendidosAgrupados : ReporteBaseListado<CantidadConceptoMontoModel>
    {
        /// <summary>
        /// Any row counts.
        /// </summary>
        public override bool TieneDatos => this.Any();
    }

    public class ReporteVentasPorDia : ReporteBaseListado<RenglonVentaResumen>
    {
        /// <summary>
        /// Same rule as the named-row report: the list must not be empty and every day must report
        /// data.
        /// </summary>
        public override bool TieneDatos => this.Any() == true && this.All(f => f.TieneDatos);
    }

    public class ReporteVentasMovimientos : ReporteBaseListado<RenglonVentaMovimiento>
    {
        public ReporteVentasMovimientos() { }
        /// <summary>
        /// Fills the report by adding every given row to the list.
        /// </summary>
        public ReporteVentasMovimientos(IEnumerable<RenglonVentaMovimiento> renglones) 
        { 
            AddRange(renglones);
        }
        /// <summary>
        /// Any row counts, the same test as a nonempty list.
        /// </summary>
        public override bool TieneDatos => Count > 0;
    }

    public class ReporteMontoSimple : ReporteBaseObjeto<MontoMonedaModel>
    {
        /// <summary>
        /// Any non-null amount counts, including a zero amount.
        /// </summary>
        public override bool TieneDatos => Contenido != null;
    }
}
