using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Base.Modelos.Mivonex.Fichas;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using PribeBex.Base.Modelos.Mivonex.BO.Cuentas.Clientes;
using PribeBex.Dto.Mivonex.Models.Ventas;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;

namespace TorraNex.Controllers;

/// <summary>
/// Controlador de clientes
/// </summary>
[Route("api/clientes")]
public class ClientesController : SyretroController
{
    #region Constructores

    /// <summary>
    /// Constructor de clase <see cref="ClientesController"/> que inicializa sus dependencias
    /// </summary>
    /// <param name="logger">Implementación de <seealso cref="ILogger{TCategoryName}"/></param>
    /// <param name="opcionesSrv">Implementación de <seealso cref="IOptions{TOptions}"/></param>
    /// <param name="syretroRemoteService">Implementación de <seealso cref="TorraNex.Services.ISyretroService"/></param>
    public ClientesController(ILogger<ClientesController> logger, IOptions<PribeBex.Srv.Models.OpcionesSrv> opcionesSrv, TorraNex.Services.ISyretroService syretroRemoteService) : base(logger, opcionesSrv, syretroRemoteService)
    {
    }

    #endregion

    #region Endpoint de contactanos

    /// <summary>
    /// Busca un cliente por medio de un número de teléfono WhatsApp
    /// </summary>
    [HttpGet("buscar/whatsapp")]
    public async Task<IActionResult> BuscarPorWhatsApp([FromQuery] string prefijo, [FromQuery] string numero) => await RespuestaJsonModeloObjetoAsync(false, null, null, async servicio =>
    {
        // prefijo and numero come from the query string and are passed through as given. When
        // omitted they bind as null, with no check here.
        var telefono = new PribeBex.Dto.Mivonex.Models.Tipos.NumeroTelefonico()
        {
            CodigoPais = prefijo,
            Cuerpo = numero
        };

        // The default company's country code goes along with the phone. The null-conditional
        // yields null when no default company is set instead of throwing.
        var datos = await PribeBex.Base.Modelos.Mivonex.Fichas.Ubicar.UbicarClientePorWhatsApp(servicio.InvContext, telefono, servicio.CompaniaPredeterminada?.CodigoPais);

        return datos;
    });

    #endregion
}
