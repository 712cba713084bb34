/*
 * Declares the sales catalog controller under api/ventas/catalogo with the logger, options and
 * service wiring passed to SyretroController, but defines no actions of its own.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using TorraNex.Services;
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Base.Fichas;
using PribeBex.Base.Modelos.Mivonex.Fichas;
using PribeBex.Dto.Mivonex.Models.Ventas;
using ElementosBusqueda = PribeBex.Base.Fichas.ElementosBusqueda;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Dto.Mivonex.Models.Restaurant;

namespace TorraNex.Controllers;

/// <summary>
/// Any action added here gets its method name as the last path segment through the [action] token.
/// </summary>
[Route("api/ventas/catalogo/[action]")]
public class CatalogoController : SyretroController
{
    #region Constructores

    public CatalogoController(ILogger<VentasController> logger, IOptions<PribeBex.Srv.Models.OpcionesSrv> opcionesSrv, TorraNex.Services.ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
    {
    }

    #endregion

}
