/*
 * Builds a sales report grouped by class-department from a sales view. It keeps validated,
 * non-voided sales in the period and optionally narrows them by company group, company, site and
 * the PorCaja flag. It then loads the rows, tags each with the display currency, and sums them
 * into one line per class-department, ordered by description. The constructors only store the
 * currency code; the base class takes the date or range.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Res;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Microsoft.EntityFrameworkCore;
using PribeBex.Prime.Models;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas
{
    /// <summary>
    /// Reporte de Ventas por Clase-Departamento.
    /// </summary>
    public class VentasClaseDepartamentoFactory : ReporteFechaMivonexInvContextFactoryBase<ReporteArticulosVendidosAgrupados>
    {
        /// <summary>
        /// An empty or whitespace moneda makes Generar fall back to the company's currency.
        /// </summary>
        public VentasClaseDepartamentoFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public VentasClaseDepartamentoFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public override async Task<ReporteArticulosVendidosAgrupados> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
        {
            // The date range is half-open, Desde inclusive and HastaMas1 exclusive, so the whole
            // final day is included.
            IQueryable<VistaArticulosVendidosGerencial> baseQuery = context.VistaArticulosVendidosGerencial
                 .Where(v => v.VentaRealizada == 1
                          && v.Anulado == 0
                          && v.FechaValidacion >= Parametros.RangoFecha.Desde
                          && v.FechaValidacion < Parametros.RangoFecha.HastaMas1);

            // Filtros de compañía / sede
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoGrupoCompania))
                baseQuery = baseQuery.Where(v => v.GrupoCompaniaSede == Parametros.CodigoGrupoCompania);

            // Each filter is applied only when its code is non-blank; when all codes are blank, no
            // company or site filter is applied.
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoCompania))
                baseQuery = baseQuery.Where(v => v.IdCompania == Parametros.CodigoCompania);

            if (!string.IsNullOrWhiteSpace(Parametros.CodigoSedeCompania))
                baseQuery = baseQuery.Where(v => v.IdSedeCompania == Parametros.CodigoSedeCompania);

            // Filtro PorCaja
            if (Parametros.ContadoCredito != null)
            {
                // A null ContadoCredito skips this filter, true keeps only PorCaja rows and false
                // keeps only the others.
                if (Parametros.ContadoCredito == true)
                    baseQuery = baseQuery.Where(v => v.PorCaja == true);
                else
                    baseQuery = baseQuery.Where(v => v.PorCaja == false);
            }

            // Materializar
            var lista = await baseQuery.ToListAsync(cancellationToken);

            // Moneda a mostrar
            MonedaModel moneda = string.IsNullOrWhiteSpace(Parametros.CodigoMonedaMostrar)
                ? MonedaModel.GetMonedaModel(Compania.CodigoMoneda)
                : MonedaModel.GetMonedaModel(Parametros.CodigoMonedaMostrar);

            foreach (var r in lista)
            {
                // Each loaded row gets the chosen currency's Id before the grouping below reads
                // its display-currency totals.
                r.EstablecerMonedaMostrar(moneda.Id);
            }

            // Agrupar por Clase-Departamento y generar el reporte
            ReporteArticulosVendidosAgrupados by = new();

            // Grouping happens in memory on the key of code plus description, so one code with two
            // descriptions gives two lines. Null units and null local totals count as zero; rows
            // with 3 and null units give Cantidad 3.
            var agrupado = lista
                .GroupBy(v => (
                    v.ClaseDepartamentoItem,
                    v.DescripcionClaseDepartamentoItem
                ))
                .Select(g => new CantidadConceptoMontoModel()
                {
                    Concepto = g.Key.DescripcionClaseDepartamentoItem,
                    Cantidad = g.Sum(v => v.TotalUnidadesSimples ?? 0),
                    Monto = g.Sum(v => v.TotalMasImpuestoItemMonedaMostrar),
                    MontoMonedaLocal = g.Sum(v => v.TotalMasImpuestoItem ?? 0),
                    CodigoMoneda = moneda.Id
                })
                .OrderBy(r => r.Concepto);

            // Lines are added in ascending description order.
            foreach (var det in agrupado)
                by.Add(det);

            by.CargadoOk = true;
            by.Info.Titulo = Texto.ReportesVentasDepartamentosTitulo;
            by.Info.Sumario = Parametros.RangoFecha.DescripcionPeriodo
                + "\n" + string.Format(Texto.MontoExpresadoEn, moneda.Id);

            // CargadoOk is reached only if the query and grouping finish; cancellation or query
            // errors propagate before this point.
            return by;
        }
    }
}
