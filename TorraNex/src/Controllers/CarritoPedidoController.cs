/*
 * Closes a B2B cart: GuardarCuenta posts the open account and returns the Cuenta that
 * FinalizarCarritoB2b produces. It shares the api/ventas/carrito/b2b prefix with the items
 * controller, but it builds its factory differently, turning off foreign-currency transactions in
 * the hablador configuration first.
 */
using PribeBex.Base.Modelos.Mivonex.BO.CarritoPedidos;
using PribeBex.Dto.Mivonex.Models.CarritoPedidos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace TorraNex.Controllers;

[Route("api/ventas/carrito/b2b")]
public class CarritoPedidoController : SyretroController
{
    readonly bool incluirImpuesto = false;
    readonly bool transaccionMonedaExtranjera = true;

    public CarritoPedidoController(ILogger<CarritoController> logger, IOptions<PribeBex.Srv.Models.OpcionesSrv> opcionesSrv, TorraNex.Services.ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
    {
    }

    #region Endpoint Carrito pedidos

    [Authorize(AuthenticationSchemes = Microsoft.AspNetCore.Authentication.JwtBearer.JwtBearerDefaults.AuthenticationScheme)]
    [HttpPost]
    public async Task<IActionResult> GuardarCuenta([FromBody] PribeBex.Dto.Mivonex.Models.Restaurant.RequestModelCuentaAbierta model) => await RespuestaJsonModeloObjetoAsync(false, model.c, model.s, async servicio =>
    {
        PribeBex.Base.Modelos.Mivonex.BO.Restaurant.Cuenta objData = null;

        CarritoPedidosFactory factory = await InstanciarCarritoPedidoFactory(servicio);

        objData = await factory.FinalizarCarritoB2b(servicio.InvContext, servicio.SecurityContext, model.Cuenta);

        return objData;
    });

    /// <summary>
    /// Unlike the items controller's factory, this one adjusts the default configuration before the
    /// factory takes it. TransaccionEnMonedaExtranjera is set to false, so finalizing a cart always
    /// runs with that flag off, whatever the default holds.
    /// </summary>
    private async Task<CarritoPedidosFactory> InstanciarCarritoPedidoFactory(TorraNex.Services.ISyretroService servicio)
    {
        var configuracionHablador = ConfiguracionHabladorPredeterminada(servicio);
        configuracionHablador.TransaccionEnMonedaExtranjera = false;

        return new CarritoPedidosFactory(servicio.CompaniaPredeterminada, servicio.UsuarioDbMivonex)
            {
                ConfiguracionHablador = configuracionHablador
            };

    }

    #endregion
}
