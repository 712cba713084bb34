/*
 * Builds a one-amount report of settled account totals for a date range. The constructors store
 * the requested display currency in Parametros. Generar then filters the VistaMcsaldado view by
 * date window, currency and sale id, plus optional group, company and branch codes. It loads the
 * matching rows and reduces them to the sum of CpoMontoCuenta, the currency and a row count.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas
{
    public class MontoSaldadoCuentaFactory : ReporteFechaMivonexInvContextFactoryBase<ReporteMontoSimple>
    {
        /// <summary>
        /// The single-day form hands the date to the base constructor, which runs first, and then
        /// sets the display currency that Generar reads.
        /// </summary>
        public MontoSaldadoCuentaFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public MontoSaldadoCuentaFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public override async Task<ReporteMontoSimple> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
        {
            // Fecha < HastaMas1 keeps the whole last day, time of day included. The view filter
            // compares MonedaTransaccion to the display code (the company currency when blank), so
            // only sales made in that currency are counted; nothing is converted.
            var codigoMoneda = string.IsNullOrWhiteSpace(Parametros.CodigoMonedaMostrar) ? Compania.CodigoMoneda : Parametros.CodigoMonedaMostrar;
            // Rows with no IdVenta are dropped, so only entries tied to a sale are counted. Each
            // optional filter below is appended only when its code is not blank, so a blank code
            // means no restriction at that level.
            var consulta = context.VistaMcsaldado.Where(v => v.Fecha >= Parametros.RangoFecha.Desde && v.Fecha < Parametros.RangoFecha.HastaMas1 && v.MonedaTransaccion == codigoMoneda && v.IdVenta != null);
            if(!string.IsNullOrWhiteSpace(Parametros.CodigoGrupoCompania))
                consulta = consulta.Where(v => v.GrupoCompaniaSede == Parametros.CodigoGrupoCompania);
            if(!string.IsNullOrWhiteSpace(Parametros.CodigoCompania))
                consulta = consulta.Where(v => v.IdCompania == Parametros.CodigoCompania);
            if(!string.IsNullOrWhiteSpace(Parametros.CodigoSedeCompania))
                consulta = consulta.Where(v => v.IdSedeCompania == Parametros.CodigoSedeCompania);
            // The database query runs here, and the sum and count below are done in memory on the
            // loaded rows.
            var vista = await consulta.ToListAsync(cancellationToken);

            // A blank display code falls back to the company currency for the label, as it did
            // for the query above.
            var moneda = string.IsNullOrWhiteSpace(Parametros.CodigoMonedaMostrar) ? MonedaModel.GetMonedaModel(Compania.CodigoMoneda) : MonedaModel.GetMonedaModel(Parametros.CodigoMonedaMostrar);
            // A null CpoMontoCuenta adds zero but still counts in Ocurrencias. For example, rows
            // of 100, null and 50 give Monto 150 and Ocurrencias 3. No rows give 0 and 0, and the
            // report is still marked CargadoOk.
            ReporteMontoSimple reporte = new()
            {
                Contenido = new MontoMonedaModel()
                { Monto = vista.Sum(v => v.CpoMontoCuenta.GetValueOrDefault(0m)), Moneda = moneda, Ocurrencias = vista.Count },
                CargadoOk = true
            };
            reporte.Info.Titulo = "Monto Saldado Cuenta";
            // The summary is the period description, then a new line, then the text naming the
            // currency id.
            reporte.Info.Sumario = Parametros.RangoFecha.DescripcionPeriodo + "\n" + string.Format(Res.Texto.MontoExpresadoEn, moneda.Id);
            return reporte;
        }
    }
}
