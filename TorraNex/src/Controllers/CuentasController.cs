/*
 * Handles customer payment notifications: registering one, fetching one by id and listing them
 * through a filter model. All three actions pass null for c and s to the base helper and delegate
 * to ExtensionesPagos with the service's InvContext. The security context, database user and
 * default company are added where a call needs them.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using PribeBex.Dto.Mivonex.Models.Cuentas.Clientes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication.JwtBearer;

namespace TorraNex.Controllers;

/// <summary>
/// The Usuario authorization policy on the class covers all three actions, so none of them needs
/// its own attribute.
/// </summary>
[Authorize(Policy = "Usuario")]
[Route("api/cuentas/clientes/pagos/notificaciones")]
public class CuentasController : SyretroController
{
    #region Constructores

    public CuentasController(ILogger<CuentasController> logger, IOptions<PribeBex.Srv.Models.OpcionesSrv> opcionesSrv, TorraNex.Services.ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
    {

    }

    #endregion

    #region Notificaciones

    [HttpPost]
    public async Task<IActionResult> Notificaciones([FromBody] RequestModelNotificacionPago model) 
        => await RespuestaJsonModeloObjetoAsync(false, null, null, async servicio =>
            {
                var objData = await PribeBex.Base.Modelos.Mivonex.BO.Cuentas.Clientes.ExtensionesPagos.RegistrarNotificacion(servicio.SecurityContext, servicio.InvContext, servicio.UsuarioDbMivonex, servicio.CompaniaPredeterminada, model.Contenido);

                return objData;
            }
        );

    [HttpGet]
    public async Task<IActionResult> Get(int id) 
        => await RespuestaJsonModeloObjetoAsync(false, null, null, async servicio =>
        {
            var objData = await PribeBex.Base.Modelos.Mivonex.BO.Cuentas.Clientes.ExtensionesPagos.GetNotificacionPorId(servicio.InvContext, id);

            return objData;
        }
        );

    /// <summary>
    /// Listing takes its filter as a POST body at the notificaciones/listado subpath, and the
    /// database user is passed along with the filter.
    /// </summary>
    [HttpPost("listado")]
    public async Task<IActionResult> ListadoNotificaciones([FromBody] PeticionListadoNotificacionPagos model) 
        => await RespuestaJsonModeloObjetoAsync(false, null, null, async servicio =>
        {
            var objData = await PribeBex.Base.Modelos.Mivonex.BO.Cuentas.Clientes.ExtensionesPagos.GetNotificaciones(servicio.InvContext, model, servicio.UsuarioDbMivonex);

            return objData;
        }
        );

    #endregion
}
