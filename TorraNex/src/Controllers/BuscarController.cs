/*
 * Serves two authenticated POST search endpoints, one for items and one for clients, matched
 * against the request's search term. Each passes the request's c and s values to the inherited
 * RespuestaJsonModeloObjetoAsync, with a callback that receives a service. The callback searches
 * through that service's InvContext, using paging with a page limit of 50.
 */
using PribeBex.Base.Modelos.Mivonex;
using PribeBex.Dto.Mivonex.Models;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace TorraNex.Controllers;

/// <summary>
/// Requests need a JWT bearer token, and the action name sets the route, so Items answers POST
/// api/buscar/Items.
/// </summary>
[ApiController]
[Authorize(AuthenticationSchemes = JwtBearerDefaults.AuthenticationScheme)]
[Route("api/buscar/[action]")]
public class BuscarController : SyretroController
{
    #region Constructores

    public BuscarController(ILogger<BuscarController> logger, IOptions<PribeBex.Srv.Models.OpcionesSrv> opcionesSrv, TorraNex.Services.ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
    {
    }

    #endregion

    [HttpPost]
    public async Task<IActionResult> Items([FromBody] RequestModelCajaDeBusqueda model)
        => await RespuestaJsonModeloObjetoAsync(false, model.c, model.s, async servicio =>
        {
            var paginacion = PaginacionPorDefecto();

            return await PribeBex.Base.Modelos.Mivonex.Fichas.Busqueda.BuscarItems(paginacion, servicio.InvContext, model.TerminoBusqueda);
        });

    [HttpPost]
    public async Task<IActionResult> Clientes([FromBody] RequestModelCajaDeBusqueda model)
        => await RespuestaJsonModeloObjetoAsync(false, model.c, model.s, async servicio =>
        {
            var paginacion = PaginacionPorDefecto();

            return await PribeBex.Base.Modelos.Mivonex.Fichas.Busqueda.BuscarClientes(paginacion, servicio.InvContext, model.TerminoBusqueda);
        });

    /// <summary>
    /// Builds a new object on each call, so requests share no paging state.
    /// </summary>
    private static PribeBex.Base.Fichas.ElementosBusqueda.Paginacion PaginacionPorDefecto()
        => new() { LimitePagina = 50 };
}
