/*
 * Builds the sales-by-point report from three queries over the management views: sales in the
 * range, sales in a twelve-month window ending with the range, and item lines in the range, each
 * filtered by company group or company. Every loaded row is given the company currency before its
 * amounts are summed in memory. Sales are grouped by site, the window is split into calendar
 * months, and item lines are grouped by department and by brand, each with a shorter Pie version
 * that folds the tail into one row.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Renglones;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.TorraNex.Renglones;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.TorraNex
{
    /// <summary>
    /// Ventas de la compañía por punto (sede) en el rango, con sus últimas ventas mensuales y la venta por
    /// departamento y por marca. Montos en la moneda de la compañía.
    /// </summary>
    public class VentasPuntoFactory : ReporteFechaMivonexInvContextFactoryBase<ReporteVentasPunto>
    {
        /// <summary>
        /// Meses de UltimasVentasMensuales, contados hacia atrás desde el mes de la fecha final.
        /// </summary>
        public const int MesesUltimasVentas = 12;

        /// <summary>
        /// Renglones con nombre propio en las versiones Pie; el resto se suma en un renglón "Otros".
        /// </summary>
        public const int RenglonesPie = 5;

        public VentasPuntoFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta)
        {
        }

        /// <summary>
        /// Runs the three queries one after another on the same context and does all grouping in
        /// memory. The report is always marked CargadoOk, even when no sale matches; the monthly
        /// list then still has twelve zero entries.
        /// </summary>
        public override async Task<ReporteVentasPunto> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
        {
            // The currency comes from the company, not from any sale, so every row below is set to
            // the same single currency.
            MonedaModel moneda = MonedaModel.GetMonedaModel(Compania.CodigoMoneda);

            // Every point (site) of the company counts, so the site of the default company is not a filter here.
            var ventas = await FiltrarCompania(context.VistaVentasGerencial.Where(v => v.VentaRealizada == 1 && v.Anulado == 0
                && v.FechaValidacion >= Parametros.RangoFecha.Desde && v.FechaValidacion < Parametros.RangoFecha.HastaMas1))
                .ToListAsync(cancellationToken);
            ventas.ForEach(v => v.EstablecerMonedaMostrar(moneda.Id));

            // The first day of the month that lies MesesUltimasVentas - 1 months before the month
            // of the range's last day (HastaMas1 minus one day). Example: a range ending on the
            // 15th of a March gives the first of the previous April, so the window runs April to
            // March, twelve months.
            DateTime inicioMeses = new DateTime(Parametros.RangoFecha.HastaMas1.AddDays(-1).Year, Parametros.RangoFecha.HastaMas1.AddDays(-1).Month, 1).AddMonths(1 - MesesUltimasVentas);
            // Queried separately because the window depends only on the range end. A short range
            // makes the window start earlier than Desde, and a range longer than twelve months is
            // cut at inicioMeses.
            var ventasMeses = await FiltrarCompania(context.VistaVentasGerencial.Where(v => v.VentaRealizada == 1 && v.Anulado == 0
                && v.FechaValidacion >= inicioMeses && v.FechaValidacion < Parametros.RangoFecha.HastaMas1))
                .ToListAsync(cancellationToken);
            ventasMeses.ForEach(v => v.EstablecerMonedaMostrar(moneda.Id));

            var articulos = await FiltrarCompania(context.VistaArticulosVendidosGerencial.Where(v => v.VentaRealizada == 1 && v.Anulado == 0
                && v.FechaValidacion >= Parametros.RangoFecha.Desde && v.FechaValidacion < Parametros.RangoFecha.HastaMas1))
                .ToListAsync(cancellationToken);
            articulos.ForEach(v => v.EstablecerMonedaMostrar(moneda.Id));

            // Rows are grouped by site code only, and Descripcion takes the company id of the
            // group's first row. Piezas and Kilos count null totals as 0. Costo sums CostoActual
            // while the other amounts use the MonedaMostrar values, and TieneDocumentoFiscal is
            // true when any sale has FacturaEmitida true.
            var ventasPunto = new VentasPunto
            {
                VentasPorPunto = ventas.GroupBy(v => v.IdSedeCompania)
                    .Select(g => new RenglonVentaPunto
                    {
                        CodigoSede = g.Key,
                        Titulo = g.Key,
                        Descripcion = g.First().IdCompania,
                        Piezas = g.Sum(v => v.TotalUnidadesSimples ?? 0M),
                        Kilos = g.Sum(v => v.TotalUnidadesKilos ?? 0M),
                        SubTotal = g.Sum(v => v.SubTotalMonedaMostrar),
                        Descuentos = g.Sum(v => v.DescuentosMonedaMostrar),
                        Costo = g.Sum(v => v.CostoActual),
                        Impuestos = g.Sum(v => v.ImpuestosMonedaMostrar),
                        TieneDocumentoFiscal = g.Any(v => v.FacturaEmitida == true)
                    })
                    .OrderBy(r => r.CodigoSede).ToList(),
                // Months without sales appear with 0, so a chart shows every month of the period.
                UltimasVentasMensuales = Enumerable.Range(0, MesesUltimasVentas)
                    .Select(i => inicioMeses.AddMonths(i))
                    .Select(mes => new FechaMonto
                    {
                        Fecha = mes,
                        Monto = ventasMeses.Where(v => v.FechaValidacion >= mes && v.FechaValidacion < mes.AddMonths(1)).Sum(v => v.GranTotalMonedaMostrar)
                    }).ToList(),
                VentasPorDepartamento = Agrupar(articulos, v => v.DepartamentoItem, v => v.DescripcionDepartamentoItem),
                VentasPorMarca = Agrupar(articulos, v => v.MarcaItem, v => v.MarcaItemDescripcion)
            };
            // Built after the initializer because Pie reads the finished lists, which Agrupar has
            // already sorted by amount, largest first.
            ventasPunto.VentasPorDepartamentoPie = Pie(ventasPunto.VentasPorDepartamento);
            ventasPunto.VentasPorMarcaPie = Pie(ventasPunto.VentasPorMarca);

            var reporte = new ReporteVentasPunto { Contenido = ventasPunto, CargadoOk = true };
            reporte.Info.Titulo = "Ventas por punto";
            // The summary has two lines: the period description, then the currency note formatted
            // with the currency id.
            reporte.Info.Sumario = $"{Parametros.RangoFecha.DescripcionPeriodo}\n{string.Format(Res.Texto.MontoExpresadoEn, moneda.Id)}";
            return reporte;
        }

        /// <summary>
        /// Un grupo de compañías elegido manda sobre la compañía.
        /// </summary>
        private IQueryable<VistaVentasGerencial> FiltrarCompania(IQueryable<VistaVentasGerencial> consulta)
        {
            // A group code takes precedence over a company code. With neither set, the query is
            // returned unfiltered, so every company in the view is included.
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoGrupoCompania))
                return consulta.Where(v => v.GrupoCompaniaSede == Parametros.CodigoGrupoCompania);
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoCompania))
                return consulta.Where(v => v.IdCompania == Parametros.CodigoCompania);
            return consulta;
        }

        /// <summary>
        /// Same rules as the overload above, for the item-line view. The two must change together,
        /// or the department and brand totals would cover different companies than the per-site
        /// totals.
        /// </summary>
        private IQueryable<VistaArticulosVendidosGerencial> FiltrarCompania(IQueryable<VistaArticulosVendidosGerencial> consulta)
        {
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoGrupoCompania))
                return consulta.Where(v => v.GrupoCompaniaSede == Parametros.CodigoGrupoCompania);
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoCompania))
                return consulta.Where(v => v.IdCompania == Parametros.CodigoCompania);
            return consulta;
        }

        /// <summary>
        /// Monto con impuesto por código, de mayor a menor, con su porcentaje del total.
        /// </summary>
        private static List<CodigoDescripcionMonto> Agrupar(List<VistaArticulosVendidosGerencial> articulos,
            Func<VistaArticulosVendidosGerencial, string> codigo, Func<VistaArticulosVendidosGerencial, string> descripcion)
        {
            // The total is taken over all lines before grouping, so each Pct is a share of the
            // whole. Example: groups of 60, 30 and 10 give 60, 30 and 10; three groups of 1 give
            // 33.33 each, so rounded shares need not add up to exactly 100. A zero total gives 0
            // for every group instead of dividing by zero.
            decimal total = articulos.Sum(v => v.TotalMasImpuestoItemMonedaMostrar);
            return articulos.GroupBy(codigo)
                .Select(g => new CodigoDescripcionMonto
                {
                    Codigo = g.Key,
                    Descripcion = descripcion(g.First()),
                    Monto = g.Sum(v => v.TotalMasImpuestoItemMonedaMostrar),
                })
                .OrderByDescending(r => r.Monto)
                .Select(r => { r.Pct = total == 0 ? 0 : Math.Round(r.Monto * 100 / total, 2); return r; })
                .ToList();
        }

        /// <summary>
        /// Los primeros RenglonesPie renglones en la leyenda y el resto sumado en "Otros".
        /// </summary>
        private static List<CodigoDescripcionMonto> Pie(List<CodigoDescripcionMonto> renglones)
        {
            // New objects are created so that setting MostrarEnLeyenda leaves the rows of the full
            // list untouched. Example: eight renglones give the five largest by name plus an Otros
            // row summing the last three; five or fewer give no Otros. Otros keeps the default
            // MostrarEnLeyenda, and its Pct is the sum of already rounded shares.
            var pie = renglones.Take(RenglonesPie)
                .Select(r => new CodigoDescripcionMonto { Codigo = r.Codigo, Descripcion = r.Descripcion, Monto = r.Monto, Pct = r.Pct, MostrarEnLeyenda = true })
                .ToList();
            var resto = renglones.Skip(RenglonesPie).ToList();
            if (resto.Count > 0)
            {
                pie.Add(new CodigoDescripcionMonto { Codigo = "OTROS", Descripcion = "Otros", Monto = resto.Sum(r => r.Monto), Pct = resto.Sum(r => r.Pct) });
            }
            return pie;
        }
    }
}
