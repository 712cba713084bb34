/*
 * Serves the line items of a B2B order cart: add a line, read the current cart and remove a line.
 * Every action builds a new CarritoPedidosFactory through InstanciarCarritoPedidoFactory and
 * returns the Cuenta that the factory call produces, so callers get the cart back in the same
 * shape after each change.
 */
using PribeBex.Base.Modelos.Mivonex.BO.CarritoPedidos;
using PribeBex.Dto.Mivonex.Models.CarritoPedidos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace TorraNex.Controllers;

/// <summary>
/// There is no authorization attribute at class level. Each action carries its own JWT bearer
/// attribute, so a new action added here must add the attribute itself to get the same requirement.
/// </summary>
[Route("api/ventas/carrito/b2b/items")]
public class CarritoController : SyretroController
{
    public CarritoController(ILogger<CarritoController> logger, IOptions<PribeBex.Srv.Models.OpcionesSrv> opcionesSrv, TorraNex.Services.ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
    {
    }

    #region Endpoint Carrito pedidos

    [Authorize(AuthenticationSchemes = Microsoft.AspNetCore.Authentication.JwtBearer.JwtBearerDefaults.AuthenticationScheme)]
    [HttpPost]
    public async Task<IActionResult> Agregar([FromBody] RequestModelRenglonCuenta model) => await RespuestaJsonModeloObjetoAsync(false, model.c, model.s, async servicio =>
    {
        PribeBex.Base.Modelos.Mivonex.BO.Restaurant.Cuenta objData = null;

        var factory = InstanciarCarritoPedidoFactory(servicio);

        objData = await factory.AgregarRenglonACarritoB2b(servicio.InvContext, servicio.SecurityContext, model.Contenido);

        return objData;
    });

    [Authorize(AuthenticationSchemes = Microsoft.AspNetCore.Authentication.JwtBearer.JwtBearerDefaults.AuthenticationScheme)]
    [HttpGet("{c}/{s}")]
    public async Task<IActionResult> Obtener(string c, string s) => await RespuestaJsonModeloObjetoAsync(false, c, s, async servicio =>
    {
        PribeBex.Base.Modelos.Mivonex.BO.Restaurant.Cuenta objData = null;

        var factory = InstanciarCarritoPedidoFactory(servicio);

        objData = await factory.ObtenerCarritoB2b(servicio.InvContext, servicio.SecurityContext);

        return objData;
    });

    /// <summary>
    /// A factory is created once per request from the service's default company and database user,
    /// with the default hablador configuration. Nothing is kept between calls.
    /// </summary>
    CarritoPedidosFactory InstanciarCarritoPedidoFactory(TorraNex.Services.ISyretroService servicio)
        => new (servicio.CompaniaPredeterminada, servicio.UsuarioDbMivonex)
        {
            ConfiguracionHablador = ConfiguracionHabladorPredeterminada(servicio)
        };

    [Authorize(AuthenticationSchemes = Microsoft.AspNetCore.Authentication.JwtBearer.JwtBearerDefaults.AuthenticationScheme)]
    [HttpDelete("{c}/{s}/{id}")]
    public async Task<IActionResult> Quitar(string c, string s, int id) => await RespuestaJsonModeloObjetoAsync(false, c, s, async servicio =>
    {
        PribeBex.Base.Modelos.Mivonex.BO.Restaurant.Cuenta objData = null;

        var factory = InstanciarCarritoPedidoFactory(servicio);

        objData = await factory.QuitarRenglonDelCarritoB2b(servicio.InvContext, servicio.SecurityContext, servicio.UsuarioDbMivonex, id);

        return objData;
    });

    #endregion
}
