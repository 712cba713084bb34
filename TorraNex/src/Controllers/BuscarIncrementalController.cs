/*
 * Exposes incremental-search lookups as POST endpoints that all take the same search-box request
 * model and return the list the matching BusquedaIncremental method builds. Each action passes the
 * model's c and s values and a callback to the base helper RespuestaJsonModeloObjetoAsync, and the
 * callback runs its query against the InvContext of the service object that helper supplies.
 */
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Dto.Mivonex.Models.Ventas;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace TorraNex.Controllers;

/// <summary>
/// The [action] token makes each method name its own path segment, so ClientesVenta is reached at
/// api/buscarincremental/ClientesVenta. The JWT bearer requirement placed here covers every action
/// in the class.
/// </summary>
[ApiController]
[Authorize(AuthenticationSchemes = JwtBearerDefaults.AuthenticationScheme)]
[Route("api/buscarincremental/[action]")]
public class BuscarIncrementalController : SyretroController
{
    #region Constructores

    public BuscarIncrementalController(ILogger<BuscarIncrementalController> logger, IOptions<PribeBex.Srv.Models.OpcionesSrv> opcionesSrv, TorraNex.Services.ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
    {
    }

    #endregion

    [HttpPost]
    public async Task<IActionResult> ClientesVenta([FromBody] RequestModelCajaDeBusqueda model)
        => await RespuestaJsonModeloObjetoAsync(false, model.c, model.s, async servicio =>
        {
            var listado = await PribeBex.Base.Modelos.Mivonex.Fichas.BusquedaIncremental.ClienteVenta( servicio.InvContext, model);

            return listado;
        });

    [HttpPost]
    public async Task<IActionResult> Botones([FromBody] RequestModelCajaDeBusqueda model)
        => await RespuestaJsonModeloObjetoAsync(false, model.c, model.s, async servicio =>
        {
            var listado = await PribeBex.Base.Modelos.Mivonex.Fichas.BusquedaIncremental.Boton(servicio.InvContext, model);

            return listado;
        });

    [HttpPost]
    public async Task<IActionResult> ItemsUnidades([FromBody] RequestModelCajaDeBusqueda model)
         => await RespuestaJsonModeloObjetoAsync(false, model.c, model.s, async servicio =>
         {
             var listado = await PribeBex.Base.Modelos.Mivonex.Fichas.BusquedaIncremental.ItemUnidad(servicio.InvContext, model);

             return listado;
         });

    [HttpPost]
    public async Task<IActionResult> Parroquias([FromBody] RequestModelCajaDeBusqueda model)
         => await RespuestaJsonModeloObjetoAsync(false, model.c, model.s, async servicio =>
         {
             // This is the only lookup in the class that also receives the service's default
             // company along with the model, so its result can depend on CompaniaPredeterminada as
             // well as on the request.
             var listado = await PribeBex.Base.Modelos.Mivonex.Fichas.BusquedaIncremental.Parroquia(servicio.InvContext, servicio.CompaniaPredeterminada, model);
             
             return listado;
         });

    [HttpPost]
    public async Task<IActionResult> CuentasBancos([FromBody] RequestModelCajaDeBusqueda model)
         => await RespuestaJsonModeloObjetoAsync(false, model.c, model.s, async servicio =>
         {
             var listado = await PribeBex.Base.Modelos.Mivonex.Fichas.BusquedaIncremental.CuentasBancarias(servicio.InvContext, model);
             
             return listado;
         });
}
