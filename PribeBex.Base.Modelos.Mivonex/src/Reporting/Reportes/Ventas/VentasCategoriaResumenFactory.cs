/*
 * Builds a sales summary by category for a date range. Generar filters VistaVentasGerencial to
 * realized, non-annulled sales validated within the window, then applies the optional group,
 * company, branch and cash/credit filters and loads the rows. Each row is given the display
 * currency, then rows are grouped by category into one line with counts, money totals, quantities
 * and costs. The lines are added to the report in descending order of Neto. Unlike the one-amount
 * reports, no transaction-currency filter is applied, so rows in any currency are kept.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using Cantidades = PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.Cantidades;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas
{
    public class VentasCategoriaResumenFactory : ReporteFechaMivonexInvContextFactoryBase<ReporteVentasModelString>
    {
        public VentasCategoriaResumenFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public VentasCategoriaResumenFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public override async Task<ReporteVentasModelString> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
        {
            // The window is based on FechaValidacion, not on the sale date. VentaRealizada == 1
            // and Anulado == 0 keep only realized rows that are not annulled.
            var croom = context.VistaVentasGerencial.Where(v => v.VentaRealizada == 1 && v.Anulado == 0 && v.FechaValidacion >= Parametros.RangoFecha.Desde && v.FechaValidacion < Parametros.RangoFecha.HastaMas1);
            if(!string.IsNullOrWhiteSpace(Parametros.CodigoGrupoCompania))
                croom = croom.Where(v => v.GrupoCompaniaSede == Parametros.CodigoGrupoCompania);
            if(!string.IsNullOrWhiteSpace(Parametros.CodigoCompania))
                croom = croom.Where(v => v.IdCompania == Parametros.CodigoCompania);
            if(!string.IsNullOrWhiteSpace(Parametros.CodigoSedeCompania))
                croom = croom.Where(v => v.IdSedeCompania == Parametros.CodigoSedeCompania);

            // ContadoCredito has three states: null applies no filter, true keeps rows with
            // PorCaja true, and false keeps rows with PorCaja false.
            if(Parametros.ContadoCredito is not null)
            {
                if(Parametros.ContadoCredito.Value)
                    croom = croom.Where(v => v.PorCaja == true);
                else
                    croom = croom.Where(v => v.PorCaja == false);
            }

            var vista = await croom.ToListAsync(cancellationToken);

            var moneda = string.IsNullOrWhiteSpace(Parametros.CodigoMonedaMostrar) ? MonedaModel.GetMonedaModel(Compania.CodigoMoneda) : MonedaModel.GetMonedaModel(Parametros.CodigoMonedaMostrar);
            // This has to run after loading and before grouping, because the sums below read the
            // MonedaMostrar properties, and this call gives each row the display currency id
            // first.
            foreach(var item in vista)
            {
                item.EstablecerMonedaMostrar(moneda.Id);
            }
            ReporteVentasModelString reporte = new();
            // Rows with a null Categoria form one group whose Id and Nombre both use the
            // SinEspecificar text. For example, categories A, A and null give two lines, with
            // Operaciones 2 and 1. Mercancia sums CostoActual and Produccion sums CostoCap.
            foreach(var renglon in vista.GroupBy(v => new { v.Categoria }).Select(g => new RenglonVentaNombre()
            {
                Id = new ModelBaseNombre() { Id = g.Key.Categoria ?? Res.Texto.SinEspecificar, Nombre = g.Key.Categoria ?? Res.Texto.SinEspecificar },
                Operaciones = g.Count(),
                SubTotal = g.Sum(v => v.SubTotalMonedaMostrar),
                Descuentos = g.Sum(v => v.DescuentosMonedaMostrar),
                GranTotalConImpuesto = g.Sum(v => v.GranTotalMonedaMostrar),
                GranTotalSinImpuesto = g.Sum(v => v.GranTotalSinImpuestoMonedaMostrar),
                Cantidades = new Cantidades()
                {
                    Piezas = g.Sum(v => v.TotalUnidadesSimples),
                    Kilos = g.Sum(v => v.TotalUnidadesKilos)
                },
                Costos = new Costos()
                {
                    Mercancia = g.Sum(v => v.CostoActual),
                    Produccion = g.Sum(v => v.CostoCap)
                }
            }).OrderByDescending(r => r.Neto))
            {
                reporte.Add(renglon);
            }
            // CargadoOk is set even when no rows matched, which yields an empty but successful
            // report.
            reporte.CargadoOk = true;
            reporte.Info.Titulo = Res.Texto.ReportesVentasCategoriaTitulo;
            reporte.Info.Sumario = Parametros.RangoFecha.DescripcionPeriodo + "\n" + string.Format(Res.Texto.MontoExpresadoEn, moneda.Id);
            return reporte;
        }
    }
}
