/*
 * Builds a per-day sales summary report for a date range. Generar narrows the sales view to
 * completed, non-cancelled sales validated in the range, optionally filtered by company group,
 * company, branch and payment kind, then loads them into memory. Each loaded sale is set to the
 * display currency before grouping by validation day, so the summed amounts share one currency.
 * Rows come out sorted by day, and the report's title and summary are filled from the range and
 * the currency code.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Base.Modelos.Mivonex.Res;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas
{
    public class VentasDiariasResumenFactory : ReporteFechaMivonexInvContextFactoryBase<ReporteVentasPorDia>
    {
        /// <summary>
        /// Single-day form. The currency code stored here is read in Generar, where a blank value
        /// falls back to the company's currency.
        /// </summary>
        public VentasDiariasResumenFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public VentasDiariasResumenFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public override async Task<ReporteVentasPorDia> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
        {

            // The range is half-open: Desde is inclusive and HastaMas1 is exclusive.
            IQueryable<VistaVentasGerencial> queryable = context.VistaVentasGerencial.Where(v => v.VentaRealizada == 1 && v.Anulado == 0
                && v.FechaValidacion >= Parametros.RangoFecha.Desde && v.FechaValidacion < Parametros.RangoFecha.HastaMas1);

            // Each of these filters is applied only when its code is non-blank, and they combine
            // with AND.
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoGrupoCompania))
                queryable = queryable.Where(v => v.GrupoCompaniaSede == Parametros.CodigoGrupoCompania);

            if (!string.IsNullOrWhiteSpace(Parametros.CodigoCompania))
                queryable = queryable.Where(v => v.IdCompania == Parametros.CodigoCompania);

            if (!string.IsNullOrWhiteSpace(Parametros.CodigoSedeCompania))
                queryable = queryable.Where(v => v.IdSedeCompania == Parametros.CodigoSedeCompania);


            // Null applies no payment filter. True keeps only sales with PorCaja true, and false
            // keeps only those with PorCaja false.
            if (Parametros.ContadoCredito is not null)
            {
                if ((bool)Parametros.ContadoCredito)
                    queryable = queryable.Where(v => v.PorCaja == true);
                else
                    queryable = queryable.Where(v => v.PorCaja == false);
            }

            // The query executes here. The currency step and the grouping below work on the loaded
            // objects.
            var ventas = await queryable.ToListAsync(cancellationToken);
            // A blank or whitespace display code falls back to the company's own currency code.
            var monedaModel = string.IsNullOrWhiteSpace(Parametros.CodigoMonedaMostrar) ? MonedaModel.GetMonedaModel(Compania.CodigoMoneda) : MonedaModel.GetMonedaModel(Parametros.CodigoMonedaMostrar);

            foreach (var venta in ventas)
            {
                // This must run before grouping, because the money sums below read the
                // MonedaMostrar amounts. Quantities and costs are summed from other properties.
                venta.EstablecerMonedaMostrar(monedaModel.Id);
            }

            var reporteObjetivos = new ReporteVentasPorDia();

            // Produces one row per DiaValidacion. For example, three sales on one day give
            // Operaciones = 3, and each money field is the sum of those three sales. Rows are
            // ordered by that day before they are added.
            foreach (var renglon in ventas.GroupBy(v => new { v.DiaValidacion })
                    .Select(g => new RenglonVentaResumen
                    {
                        Id = g.Key.DiaValidacion,
                        Operaciones = g.Count(),
                        SubTotal = g.Sum(v => v.SubTotalMonedaMostrar),
                        Descuentos = g.Sum(v => v.DescuentosMonedaMostrar),
                        GranTotalConImpuesto = g.Sum(v => v.GranTotalMonedaMostrar),
                        GranTotalSinImpuesto = g.Sum(v => v.GranTotalSinImpuestoMonedaMostrar),
                        Cantidades = new Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Cantidades
                        {
                            Piezas = g.Sum(v => v.TotalUnidadesSimples),
                            Kilos = g.Sum(v => v.TotalUnidadesKilos)
                        },
                        Costos = new Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Costos
                        {
                            Mercancia = g.Sum(v => v.CostoActual),
                            Produccion = g.Sum(v => v.CostoCap)
                        }
                    })
                    .OrderBy(r => r.Id))
            {
                reporteObjetivos.Add(renglon);
            }

            reporteObjetivos.CargadoOk = true;

            reporteObjetivos.Info.Titulo = Texto.ReporteResumenVentasTitulo;
            // The summary is the period description, a line break, and then the currency text
            // formatted with the currency Id.
            reporteObjetivos.Info.Sumario = Parametros.RangoFecha.DescripcionPeriodo + "\n" + string.Format(Texto.MontoExpresadoEn, monedaModel.Id);

            return reporteObjetivos;
        }
    }
}
