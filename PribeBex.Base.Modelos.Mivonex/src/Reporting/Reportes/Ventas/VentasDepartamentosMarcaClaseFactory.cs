/*
 * Builds a sales report from the sold-items view for a date range, optionally narrowed by company
 * group, company, site and cash or credit sale. The constructors store the display currency code
 * in Parametros, and Generar reads it after loading the matching rows. Each loaded row is set to
 * that currency. The rows are then grouped three times, by department, department class and brand,
 * giving one section each, with every section sorted by description.
 */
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
    public class VentasDepartamentosMarcaClaseFactory : ReporteFechaMivonexInvContextFactoryBase<ReporteArticulosVendidosSeccion>
    {
        /// <summary>
        /// Single-day variant; a blank currency code is allowed and makes Generar fall back to the
        /// company's currency.
        /// </summary>
        public VentasDepartamentosMarcaClaseFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public VentasDepartamentosMarcaClaseFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta)
        {
            Parametros.CodigoMonedaMostrar = moneda;

        }

        public override async Task<ReporteArticulosVendidosSeccion> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
        {
            // The range is half-open, from Desde up to but excluding HastaMas1, so sales at any
            // time on the last day are still counted. Only completed, non-voided sales are kept.
            var consulta = context.VistaArticulosVendidosGerencial
                .Where(v =>
                    v.VentaRealizada == 1 &&
                    v.Anulado == 0 &&
                    v.FechaValidacion >= Parametros.RangoFecha.Desde &&
                    v.FechaValidacion < Parametros.RangoFecha.HastaMas1
                );
            
            // Each optional filter is added only when its code is not blank, and the filters
            // combine as AND. A blank group, company and site therefore reports across all of
            // them.
            if (!string.IsNullOrWhiteSpace(Parametros.CodigoGrupoCompania))
            {
                consulta = consulta.Where(v => v.GrupoCompaniaSede == Parametros.CodigoGrupoCompania);
            }

            if (!string.IsNullOrWhiteSpace(Parametros.CodigoCompania))
            {
                consulta = consulta.Where(v => v.IdCompania == Parametros.CodigoCompania);
            }

            if (!string.IsNullOrWhiteSpace(Parametros.CodigoSedeCompania))
            {
                consulta = consulta.Where(v => v.IdSedeCompania == Parametros.CodigoSedeCompania);
            }

            // A null value keeps both kinds of sale; true keeps only rows with PorCaja set, false
            // only those without.
            if (Parametros.ContadoCredito != null)
            {
                if (Parametros.ContadoCredito.Value)
                {
                    consulta = consulta.Where(v => v.PorCaja == true /* Contado*/);
                }
                else
                {
                    consulta = consulta.Where(v => v.PorCaja == false /* Credito*/);
                }
            }


            // The query runs here, and all grouping below happens in memory over the loaded rows.
            List<VistaArticulosVendidosGerencial> ventasGroupRaw = await consulta.ToListAsync(cancellationToken);

            // An explicit display currency takes precedence over the company's own currency code.
            MonedaModel moneda = string.IsNullOrWhiteSpace(Parametros.CodigoMonedaMostrar)
                ? MonedaModel.GetMonedaModel(Compania.CodigoMoneda) //Es la moneda de la compania
                : MonedaModel.GetMonedaModel(Parametros.CodigoMonedaMostrar);
            
            // The display currency is set on every row before the sums below read
            // TotalMasImpuestoItemMonedaMostrar.
            foreach (VistaArticulosVendidosGerencial ventaGroupRaw in ventasGroupRaw)
            {
                ventaGroupRaw.EstablecerMonedaMostrar(moneda.Id);
            }

            var result = new ReporteArticulosVendidosSeccion();

            // The grouping key is both code and description, so two codes that share a description
            // yield two rows with the same Concepto. Null unit counts and null local totals add as
            // zero. For example, rows with 3 units and null units give Cantidad 3.
            List<CantidadConceptoMontoModel> ventasGroupDepartamento = ventasGroupRaw.GroupBy(v => new {Codigo=v.DepartamentoItem,Descripcion=v.DescripcionDepartamentoItem})
                .Select(g => new CantidadConceptoMontoModel
                {
                    Concepto = g.Key.Descripcion,
                    Cantidad = g.Sum(v => v.TotalUnidadesSimples.GetValueOrDefault(0)),
                    Monto = g.Sum(v => v.TotalMasImpuestoItemMonedaMostrar),
                    MontoMonedaLocal = g.Sum(v => v.TotalMasImpuestoItem.GetValueOrDefault(0)),
                    CodigoMoneda = moneda.Id // MONEDA MOSTRAR
                }).OrderBy(r => r.Concepto).ToList();

            result.Add(new RenglonArticuloVendidoSeccion {
                Id = "Departamentos",
                Nombre = Texto.ReportesVentasDepartamentosTitulo,
                Contenido = ventasGroupDepartamento
            });

            // Same aggregation as the department section, keyed on the department class code and
            // its description.
            List<CantidadConceptoMontoModel> ventasGroupClase = ventasGroupRaw.GroupBy(v => new { Codigo = v.ClaseDepartamentoItem, Descripcion = v.DescripcionClaseDepartamentoItem })
                .Select(g => new CantidadConceptoMontoModel
                {
                    Concepto = g.Key.Descripcion,
                    Cantidad = g.Sum(v => v.TotalUnidadesSimples.GetValueOrDefault(0)),
                    Monto = g.Sum(v => v.TotalMasImpuestoItemMonedaMostrar),
                    MontoMonedaLocal = g.Sum(v => v.TotalMasImpuestoItem.GetValueOrDefault(0)),
                    CodigoMoneda = moneda.Id // MONEDA MOSTRAR
                }).OrderBy(r => r.Concepto).ToList();

            result.Add(new RenglonArticuloVendidoSeccion
            {
                Id = "Clases",
                Nombre = Texto.ReportesVentasClasesDepartamentosTitulo,
                Contenido = ventasGroupClase
            });

            // Same aggregation again, keyed on brand code and brand description.
            List<CantidadConceptoMontoModel> ventasGroupMarca = ventasGroupRaw.GroupBy(v => new { Codigo = v.MarcaItem, Descripcion = v.MarcaItemDescripcion })
                .Select(g => new CantidadConceptoMontoModel
                {
                    Concepto = g.Key.Descripcion,
                    Cantidad = g.Sum(v => v.TotalUnidadesSimples.GetValueOrDefault(0)),
                    Monto = g.Sum(v => v.TotalMasImpuestoItemMonedaMostrar),
                    MontoMonedaLocal = g.Sum(v => v.TotalMasImpuestoItem.GetValueOrDefault(0)),
                    CodigoMoneda = moneda.Id // MONEDA MOSTRAR
                }).OrderBy(r => r.Concepto).ToList();

            result.Add(new RenglonArticuloVendidoSeccion
            {
                Id = "Marcas",
                Nombre = Texto.ReportesVentasMarcasTitulo,
                Contenido = ventasGroupMarca
            });

            // An empty result still reaches this line, giving three empty sections marked as
            // loaded.
            result.CargadoOk = true;
            result.Info.Titulo = Texto.ReporteVentasArticulosAgrupadosTitulo;
            // The summary puts the period description on the first line and the currency note,
            // formatted with the display currency code, on the second.
            result.Info.Sumario = $"{Parametros.RangoFecha.DescripcionPeriodo}\n{string.Format(Texto.MontoExpresadoEn, moneda.Id)}";
            return result;
        }
    }
}
