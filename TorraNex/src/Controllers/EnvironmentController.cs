/*
 * Reports environment details to users who meet the Usuario policy. ServerInfo builds server
 * information from a string in the request, and CompaniasSedes lists companies with their sites.
 * Both call EnvironmentFactory with the service's security context and database user and hand its
 * result to the base helper.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Environment;
using PribeBex.Dto.Mivonex.Models.Primitivos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace TorraNex.Controllers;

[Route("api/environment/[action]")]
public class EnvironmentController : SyretroController
{
    #region Constructores

    public EnvironmentController(ILogger<EnvironmentController> logger, IOptions<PribeBex.Srv.Models.OpcionesSrv> opcionesSrv, TorraNex.Services.ISyretroService syretroService) : base(logger, opcionesSrv, syretroService)
    {
    }

    #endregion

    [Authorize(Policy = "Usuario")]
    [HttpPost]
    public async Task<IActionResult> ServerInfo([FromBody] RequestModelString model) => await RespuestaJsonModeloObjetoAsync(false, model.c, model.s, async servicio =>
    {
        ServerInfo objData = null;

        objData = await EnvironmentFactory.GenerarServerInfo(servicio.SecurityContext, servicio.InvContext, servicio.UsuarioDbMivonex, model.Contenido);    

        return objData;
    });

    [Authorize(Policy = "Usuario")]
    [HttpGet]
    public async Task<IActionResult> CompaniasSedes() => await RespuestaJsonModeloObjetoAsync(false, null, null, async servicio =>
    {
        List<CompaniaSede> objData = null;

        objData = await EnvironmentFactory.ListadoCompaniasSede(servicio.SecurityContext, servicio.UsuarioDbMivonex);

        return objData;
    });
}
