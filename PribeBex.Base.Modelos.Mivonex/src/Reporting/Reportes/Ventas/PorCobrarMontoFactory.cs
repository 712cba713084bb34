/*
 * Builds a one-amount report of sales still to be collected for a date range, following the same
 * steps as the settled-amount report. It reads the VistaMcpendientes view and sums CpoSaldo.
 * Generar narrows the view by date window, currency and sale id, and adds group, company and
 * branch filters only for non-blank codes. It then loads the rows and reduces them to one amount,
 * its currency and a row count.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas
{
    public class PorCobrarMontoFactory : ReporteFechaMivonexInvContextFactoryBase<ReporteMontoSimple>
    {
        public PorCobrarMontoFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime Dia, string moneda) : base(compania, usuarioDbMivonex, Dia)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public PorCobrarMontoFactory(Compania compania, UsuarioDbMivonex usuarioDbMivonex, DateTime FechaDesde, DateTime FechaHasta, string moneda) : base(compania, usuarioDbMivonex, FechaDesde, FechaHasta)
        {
            Parametros.CodigoMonedaMostrar = moneda;
        }

        public override async Task<ReporteMontoSimple> Generar(MivonexInvContext context, CancellationToken cancellationToken = default)
        {
            var codigoMoneda = string.IsNullOrWhiteSpace(Parametros.CodigoMonedaMostrar) ? Compania.CodigoMoneda : Parametros.CodigoMonedaMostrar;
            // Fecha < HastaMas1 keeps the whole last day. A row is kept only when its
            // MonedaTransaccion equals the chosen code, with no conversion, and when it has an
            // IdVenta.
            var consulta = context.VistaMcpendientes.Where(v => v.Fecha >= Parametros.RangoFecha.Desde && v.Fecha < Parametros.RangoFecha.HastaMas1 && v.MonedaTransaccion == codigoMoneda && v.IdVenta != null);
            if(!string.IsNullOrWhiteSpace(Parametros.CodigoGrupoCompania))
                consulta = consulta.Where(v => v.GrupoCompaniaSede == Parametros.CodigoGrupoCompania);
            if(!string.IsNullOrWhiteSpace(Parametros.CodigoCompania))
                consulta = consulta.Where(v => v.IdCompania == Parametros.CodigoCompania);
            if(!string.IsNullOrWhiteSpace(Parametros.CodigoSedeCompania))
                consulta = consulta.Where(v => v.IdSedeCompania == Parametros.CodigoSedeCompania);
            // The query executes here, and everything after it works on the in-memory list.
            var vista = await consulta.ToListAsync(cancellationToken);

            // The company currency is used to filter and label the result when no display code
            // was given.
            var moneda = string.IsNullOrWhiteSpace(Parametros.CodigoMonedaMostrar) ? MonedaModel.GetMonedaModel(Compania.CodigoMoneda) : MonedaModel.GetMonedaModel(Parametros.CodigoMonedaMostrar);
            // A null CpoSaldo adds zero but still counts as an occurrence. For example, balances
            // 30, null and 20 give Monto 50 and Ocurrencias 3, and an empty result gives 0 and 0.
            ReporteMontoSimple reporte = new()
            {
                Contenido = new MontoMonedaModel()
                { Monto = vista.Sum(v => v.CpoSaldo.GetValueOrDefault(0m)), Moneda = moneda, Ocurrencias = vista.Count },
                CargadoOk = true
            };
            reporte.Info.Titulo = "Ventas por cobrar";
            // The summary uses the same currency as the label, so it matches the currency used to
            // filter the rows.
            reporte.Info.Sumario = Parametros.RangoFecha.DescripcionPeriodo + "\n" + string.Format(Res.Texto.MontoExpresadoEn, moneda.Id);
            return reporte;
        }
    }
}
