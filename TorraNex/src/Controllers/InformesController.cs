/*
 * Exposes sales and receivables reports as POST endpoints that each require the Usuario
 * authorization policy. Every action passes a lambda to the inherited
 * RespuestaJsonModeloObjetoAsync helper, together with the request's company code c and site code
 * s. The lambda receives a servicio object that supplies the default company, the database user
 * and InvContext. Inside it, a report factory is built from the request's date range (and
 * currency, for most actions), its Parametros are copied from the request, and Generar runs
 * against InvContext. The result goes back to the helper; PedidosActivos instead runs three
 * factories and merges their results into one model.
 */
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Models.Primitivos;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Prime;
using PribeBex.Prime.Models;
using PribeBex.Srv.Models;
using TorraNex.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Threading.Tasks;
using PribeBex.Dto.Mivonex.Models.Ventas;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.TorraNex;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas;

namespace TorraNex.Controllers
{
    /// <summary>
    /// The [action] token turns each method name into its own path segment, so VentasDiarias
    /// answers POST api/informes/VentasDiarias. The primary-constructor parameters are only
    /// forwarded to SyretroController.
    /// </summary>
    [Route("api/informes/[action]")]
    public class InformesController(ILogger<InformesController> logger, IOptions<OpcionesSrv> opcionesSrv, ISyretroService syretroRemoteService)
        : SyretroController(logger, opcionesSrv, syretroRemoteService)
    {

        #region Envíos


        /// <summary>
        /// Unlike the other report actions, VentasPuntoFactory gets only the company, the user and
        /// the date range. No currency, group, intercompany or cash/credit option from the request
        /// reaches it, and model.c and model.s are used only by the helper.
        /// </summary>
        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> VentasPunto([FromBody] RequestModelRangoFecha model)
        {
            // The last argument gives the helper a per-user check that returns
            // UsuarioDbMivonex.RecibeReporteGerencial as a completed task. The other positional
            // arguments are the same fixed values used by most actions here.
            return await RespuestaJsonModeloObjetoAsync<ReporteVentasPunto>(false, model.c, model.s, async (servicio) =>
            {

                var factory = new VentasPuntoFactory(servicio.CompaniaPredeterminada, servicio.UsuarioDbMivonex, model.Contenido.Desde, model.Contenido.Hasta);

                // The factory does not open its own context; it is handed the InvContext that the
                // helper's servicio provides.
                var reporte = await factory.Generar(servicio.InvContext);

                return reporte;

            }, true, null, null, async (UsuarioDbMivonex usuario) => await Task.FromResult(usuario.RecibeReporteGerencial));

        }


        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> VentasDepartamentoMarcaClase([FromBody] RequestModelRangoFechaMonedaContadoCredito model)
        {
            // Returns ReporteArticulosVendidosSeccion and attaches the same RecibeReporteGerencial
            // check as VentasPunto.
            return await RespuestaJsonModeloObjetoAsync<ReporteArticulosVendidosSeccion>(false, model.c, model.s, async (servicio) =>
            {

                // CodigoMoneda goes both into the constructor and into
                // Parametros.CodigoMonedaMostrar below, so the two values are equal for every
                // request.
                var factory = new VentasDepartamentosMarcaClaseFactory(
                servicio.CompaniaPredeterminada,
                servicio.UsuarioDbMivonex,
                model.Contenido.Desde,
                model.Contenido.Hasta,
                model.CodigoMoneda
                );

                // Parametros is filled after construction and before Generar. c and s are copied
                // here as well as passed to the helper, while g and i, which the helper never
                // receives, reach the report only through these assignments.
                factory.Parametros.CodigoMonedaMostrar = model.CodigoMoneda;
                factory.Parametros.CodigoGrupoCompania = model.g;
                factory.Parametros.CodigoCompania = model.c;
                factory.Parametros.CodigoSedeCompania = model.s;
                factory.Parametros.IncluirIntercompania = model.i;
                factory.Parametros.ContadoCredito = model.ContadoCredito;

                var reporte = await factory.Generar(servicio.InvContext);

                return reporte;

            }, true, null, null, async (UsuarioDbMivonex usuario) => await Task.FromResult(usuario.RecibeReporteGerencial));

        }

        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> VentasDiarias([FromBody] RequestModelRangoFechaMonedaContadoCredito model)
        {
            // Follows the same flow as VentasDepartamentoMarcaClase, but uses the day-by-day
            // summary factory and ReporteVentasPorDia as the result type.
            return await RespuestaJsonModeloObjetoAsync<ReporteVentasPorDia>(false, model.c, model.s, async (servicio) =>
            {

                var factory = new VentasDiariasResumenFactory(
                servicio.CompaniaPredeterminada,
                servicio.UsuarioDbMivonex,
                model.Contenido.Desde,
                model.Contenido.Hasta,
                model.CodigoMoneda
                );

                // These are the same six assignments, in the same order, as in the other
                // currency-aware actions, so a new request field has to be copied into each action
                // separately.
                factory.Parametros.CodigoMonedaMostrar = model.CodigoMoneda;
                factory.Parametros.CodigoGrupoCompania = model.g;
                factory.Parametros.CodigoCompania = model.c;
                factory.Parametros.CodigoSedeCompania = model.s;
                factory.Parametros.IncluirIntercompania = model.i;
                factory.Parametros.ContadoCredito = model.ContadoCredito;

                var reporte = await factory.Generar(servicio.InvContext);

                return reporte;

            }, true, null, null, async (UsuarioDbMivonex usuario) => await Task.FromResult(usuario.RecibeReporteGerencial));

        }


        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> VentasPorCategoria([FromBody] RequestModelRangoFechaMonedaContadoCredito model)
        {
            // Builds the category summary and returns it as ReporteVentasModelString, with the
            // RecibeReporteGerencial check attached.
            return await RespuestaJsonModeloObjetoAsync<ReporteVentasModelString>(false, model.c, model.s, async (servicio) =>
            {

                var factory = new VentasCategoriaResumenFactory(
                servicio.CompaniaPredeterminada,
                servicio.UsuarioDbMivonex,
                model.Contenido.Desde,
                model.Contenido.Hasta,
                model.CodigoMoneda
                );

                factory.Parametros.CodigoMonedaMostrar = model.CodigoMoneda;
                factory.Parametros.CodigoGrupoCompania = model.g;
                factory.Parametros.CodigoCompania = model.c;
                factory.Parametros.CodigoSedeCompania = model.s;
                factory.Parametros.IncluirIntercompania = model.i;
                factory.Parametros.ContadoCredito = model.ContadoCredito;

                var reporte = await factory.Generar(servicio.InvContext);

                return reporte;

            }, true, null, null, async (UsuarioDbMivonex usuario) => await Task.FromResult(usuario.RecibeReporteGerencial));

        }


        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> TotalPorCobrar([FromBody] RequestModelRangoFechaMonedaContadoCredito model)
        {
            // Returns a single amount (ReporteMontoSimple) from PorCobrarMontoFactory, filtered by
            // the same date range, currency, company and cash/credit parameters as the sales
            // reports.
            return await RespuestaJsonModeloObjetoAsync<ReporteMontoSimple>(false, model.c, model.s, async (servicio) =>
            {

                var factory = new PorCobrarMontoFactory(
                servicio.CompaniaPredeterminada,
                servicio.UsuarioDbMivonex,
                model.Contenido.Desde,
                model.Contenido.Hasta,
                model.CodigoMoneda
                );

                factory.Parametros.CodigoMonedaMostrar = model.CodigoMoneda;
                factory.Parametros.CodigoGrupoCompania = model.g;
                factory.Parametros.CodigoCompania = model.c;
                factory.Parametros.CodigoSedeCompania = model.s;
                factory.Parametros.IncluirIntercompania = model.i;
                factory.Parametros.ContadoCredito = model.ContadoCredito;

                var reporte = await factory.Generar(servicio.InvContext);

                return reporte;

            }, true, null, null, async (UsuarioDbMivonex usuario) => await Task.FromResult(usuario.RecibeReporteGerencial));
        }



        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> TotalSaldadoCuenta([FromBody] RequestModelRangoFechaMonedaContadoCredito model)
        {
            // Shares ReporteMontoSimple and every parameter with TotalPorCobrar; only the factory
            // type, MontoSaldadoCuentaFactory, differs between the two bodies.
            return await RespuestaJsonModeloObjetoAsync<ReporteMontoSimple>(false, model.c, model.s, async (servicio) =>
            {

                var factory = new MontoSaldadoCuentaFactory(
                servicio.CompaniaPredeterminada,
                servicio.UsuarioDbMivonex,
                model.Contenido.Desde,
                model.Contenido.Hasta,
                model.CodigoMoneda
                );

                factory.Parametros.CodigoMonedaMostrar = model.CodigoMoneda;
                factory.Parametros.CodigoGrupoCompania = model.g;
                factory.Parametros.CodigoCompania = model.c;
                factory.Parametros.CodigoSedeCompania = model.s;
                factory.Parametros.IncluirIntercompania = model.i;
                factory.Parametros.ContadoCredito = model.ContadoCredito;

                var reporte = await factory.Generar(servicio.InvContext);

                return reporte;

            }, true, null, null, async (UsuarioDbMivonex usuario) => await Task.FromResult(usuario.RecibeReporteGerencial));
        }

        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> PedidosActivos([FromBody] RequestModelRangoFechaMonedaContadoCredito model)
        {
            // Combines three reports for the dashboard. Unlike the other actions, it passes null
            // as the final helper argument, so no RecibeReporteGerencial check is attached.
            return await RespuestaJsonModeloObjetoAsync<DashboardPedidosActivosModel>(false, model.c, model.s, async (servicio) =>
            {

                //Obtener las cotizaciones web activas
                var factory = new VentasMovimientosPedidosWebFactory(
                servicio.CompaniaPredeterminada,
                servicio.UsuarioDbMivonex,
                model.Contenido.Desde,
                model.Contenido.Hasta,
                model.CodigoMoneda
                );

                // Vendedor comes from the logged-in user, not from the request, and the two
                // factories below do the same. When VendedorAsignado is null, each factory
                // receives null.
                factory.Parametros.Vendedor = servicio.UsuarioDbMivonex.VendedorAsignado;
                factory.Parametros.CodigoMonedaMostrar = model.CodigoMoneda;
                factory.Parametros.CodigoGrupoCompania = model.g;
                factory.Parametros.CodigoCompania = model.c;
                factory.Parametros.CodigoSedeCompania = model.s;
                factory.Parametros.IncluirIntercompania = model.i;
                factory.Parametros.ContadoCredito = model.ContadoCredito;

                // The three Generar calls are awaited one after another on the same InvContext;
                // they are not started in parallel.
                var cotizaciones = await factory.Generar(servicio.InvContext);



                // The second report covers pending orders and is configured with exactly the same
                // values as the first.
                var factoryPendientes = new VentasMovimientosPedidosPendientesFactory(
                servicio.CompaniaPredeterminada,
                servicio.UsuarioDbMivonex,
                model.Contenido.Desde,
                model.Contenido.Hasta,
                model.CodigoMoneda
                );

                factoryPendientes.Parametros.Vendedor = servicio.UsuarioDbMivonex.VendedorAsignado;
                factoryPendientes.Parametros.CodigoMonedaMostrar = model.CodigoMoneda;
                factoryPendientes.Parametros.CodigoGrupoCompania = model.g;
                factoryPendientes.Parametros.CodigoCompania = model.c;
                factoryPendientes.Parametros.CodigoSedeCompania = model.s;
                factoryPendientes.Parametros.IncluirIntercompania = model.i;
                factoryPendientes.Parametros.ContadoCredito = model.ContadoCredito;

                var pedidosPendientes = await factoryPendientes.Generar(servicio.InvContext);


                // The third report covers valid sales movements, again with identical parameters,
                // so all three share one date range, currency and seller.
                var factoryValidos = new VentasMovimientosValidosFactory(
                servicio.CompaniaPredeterminada,
                servicio.UsuarioDbMivonex,
                model.Contenido.Desde,
                model.Contenido.Hasta,
                model.CodigoMoneda
                );

                factoryValidos.Parametros.Vendedor = servicio.UsuarioDbMivonex.VendedorAsignado;
                factoryValidos.Parametros.CodigoMonedaMostrar = model.CodigoMoneda;
                factoryValidos.Parametros.CodigoGrupoCompania = model.g;
                factoryValidos.Parametros.CodigoCompania = model.c;
                factoryValidos.Parametros.CodigoSedeCompania = model.s;
                factoryValidos.Parametros.IncluirIntercompania = model.i;
                factoryValidos.Parametros.ContadoCredito = model.ContadoCredito;

                var ventasValidas = await factoryValidos.Generar(servicio.InvContext);


                // Each result fills one property: the first factory's output goes into
                // OrdenesWebPendientes, pending orders into PedidosPendientes and valid sales into
                // VentasRealizadas.
                var modelo = new DashboardPedidosActivosModel
                {
                    OrdenesWebPendientes = cotizaciones,
                    PedidosPendientes = pedidosPendientes,
                    VentasRealizadas = ventasValidas,
                };

                // For users without an assigned seller, modelo.Vendedor is left unset; otherwise
                // it pairs the seller code with the user's NombreCompleto.
                if (servicio.UsuarioDbMivonex.VendedorAsignado != null)
                {
                    modelo.Vendedor = new ModelBaseNombre(servicio.UsuarioDbMivonex.VendedorAsignado, servicio.UsuarioDbMivonex.NombreCompleto);
                }

                return modelo;

            }, true, null, null, null);

        }





        [Authorize(Policy = "Usuario")]
        [HttpPost]
        public async Task<IActionResult> VentasPorDepartamentos([FromBody] RequestModelRangoFechaMonedaContadoCredito model)
        {
            // Despite its name, this action builds the same VentasCategoriaResumenFactory report
            // with the same parameters as VentasPorCategoria, so both endpoints return the same
            // result for the same request body.
            return await RespuestaJsonModeloObjetoAsync<ReporteVentasModelString>(false, model.c, model.s, async (servicio) =>
            {

                var factory = new VentasCategoriaResumenFactory(
                servicio.CompaniaPredeterminada,
                servicio.UsuarioDbMivonex,
                model.Contenido.Desde,
                model.Contenido.Hasta,
                model.CodigoMoneda
                );

                factory.Parametros.CodigoMonedaMostrar = model.CodigoMoneda;
                factory.Parametros.CodigoGrupoCompania = model.g;
                factory.Parametros.CodigoCompania = model.c;
                factory.Parametros.CodigoSedeCompania = model.s;
                factory.Parametros.IncluirIntercompania = model.i;
                factory.Parametros.ContadoCredito = model.ContadoCredito;

                var reporte = await factory.Generar(servicio.InvContext);

                return reporte;

            }, true, null, null, async (UsuarioDbMivonex usuario) => await Task.FromResult(usuario.RecibeReporteGerencial));

        }

        #endregion
    }
}
