/*
 * Gives controllers wrappers that gate a service callback behind a default-company check and
 * optional user, PIN and custom permission checks, then return the result wrapped in a
 * RespuestaJsonModel envelope with error texts. The synchronous and asynchronous wrappers follow
 * the same sequence: company lookup, permission decision, conditional call of the supplied
 * function with the shared ISyretroService, and envelope building. The shorter overloads forward
 * to the full asynchronous wrapper. The class also serves image or thumbnail blobs from the
 * Imagenes table and derives price-display settings from service options and the default company.
 */
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Srv.Models;
using TorraNex.Services;
using TorraNex.Models;
using TorraNex.Res;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace TorraNex.Controllers;

public abstract class SyretroController : Controller {
    private IOptions<OpcionesSrv> _opcionesSrv;

    /// <summary>
    /// Every FuncionServicio and permission callback receives this same service instance.
    /// </summary>
    protected ISyretroService _syretroRemoteService;
    
    protected ILogger _logger;

    protected SyretroController(ILogger logger, IOptions<OpcionesSrv> opcionesSrv,
        ISyretroService syretroRemoteService) {
        _opcionesSrv = opcionesSrv;
        _syretroRemoteService = syretroRemoteService;
        _logger = logger;
    }

    protected IActionResult RespuestaJsonModeloObjeto<TRespuesta>(bool sinEnvelope, string? c, string s,
        Func<ISyretroService, TRespuesta> FuncionServicio, bool exigirUsuario = false,
        string? impersonarUsuarioPin = null, Func<SemaforoConcurrencia>? FuncionSemaforoConcurrencia = null) {

        // This blocks on the asynchronous company check; without a default company for c and s, no
        // permission check or callback runs and the database error envelope at the end is
        // returned.
        bool hayEmpresa = _syretroRemoteService.HayCompaniaPredeterminada(c, s).GetAwaiter().GetResult();
        if (hayEmpresa) {
            bool pinErrado = false;

            bool impersonarPinSolicitado = !string.IsNullOrWhiteSpace(impersonarUsuarioPin);
            bool permiso;

            // With neither a required user nor a PIN, access is granted outright; otherwise the
            // current Mivonex user's authenticated state decides.
            if (!exigirUsuario && !impersonarPinSolicitado) {
                permiso = true;
            } else {
                permiso = _syretroRemoteService.UsuarioDbMivonex.Autenticado;
            }

            // In this synchronous wrapper, a failed check falls back to authenticating the web
            // user before the PIN step.
            if (!permiso) {
                permiso = _syretroRemoteService.AutenticarUsuarioWeb();
            }

            if (permiso && impersonarPinSolicitado) {
                // Only a PIN that parses as an integer is checked with AutenticarPIN; a failed
                // check denies access and sets pinErrado, so the PIN error text is chosen below.
                if (int.TryParse(impersonarUsuarioPin, out int puntero)) {
                    pinErrado = !_syretroRemoteService.UsuarioDbMivonex.AutenticarPIN(_syretroRemoteService.SecurityContext, 
                        puntero).GetAwaiter().GetResult();
                    permiso = !pinErrado;
                }
            }

            // When access is denied, the callback is not invoked and the result is the type's
            // default. For a value type such as bool, that default false is still not null, so
            // ContenidoTieneDatos reports true.
            TRespuesta? respuesta = permiso ? FuncionServicio.Invoke(_syretroRemoteService) : default;

            // With sinEnvelope the bare result is serialized, so neither the permission flags nor
            // the error texts reach the client.
            if (sinEnvelope) {
                return Json(respuesta);
            }
            
            RespuestaJsonModel<TRespuesta> RespuestaJson = new RespuestaJsonModel<TRespuesta> {
                Contenido = respuesta,
                PermisoSyretroOk = permiso,
                RespuestaOk = permiso,
                SemaforoConcurrencia = FuncionSemaforoConcurrencia != null ? FuncionSemaforoConcurrencia.Invoke() : null,
                ContenidoTieneDatos = respuesta != null
            };

            if (!permiso) {
                if (pinErrado) {
                    RespuestaJson.Errores.Add(Texto.UsuarioPinIncorrecto);
                }
                else {
                    RespuestaJson.Errores.Add(Texto.UsuarioSyretroRequerido);
                }
            }

            JsonResult ResultadoDevuelto = Json(RespuestaJson);
            return ResultadoDevuelto;
        }

        return Json(RespuestaJsonModel<TRespuesta?>.RespuestaJsonModelErrorDb());
    }

    protected async Task<IActionResult> RespuestaJsonModeloObjetoAsync<TRespuesta>(bool sinEnvelope, string c, string s,
        Func<ISyretroService, Task<TRespuesta>> FuncionServicio, bool exigirUsuario = false,
        string? impersonarUsuarioPin = null, Func<SemaforoConcurrencia>? FuncionSemaforoConcurrencia = null,
        Func<UsuarioDbMivonex, Task<bool>>? funcionPermiso = null) {

        // Without a default company for c and s, nothing else runs and the database error envelope
        // is returned.
        bool hayEmpresa = await _syretroRemoteService.HayCompaniaPredeterminada(c, s);
        if (hayEmpresa) {
            bool permisoDenegado = false;
            bool pinErrado = false;

            bool impersonarPinSolicitado = !string.IsNullOrWhiteSpace(impersonarUsuarioPin);
            bool permiso;

            if (!exigirUsuario && !impersonarPinSolicitado) {
                permiso = true;
            } else {
                permiso = _syretroRemoteService.UsuarioDbMivonex.Autenticado;
            }

            if (permiso && impersonarPinSolicitado) {
                if (int.TryParse(impersonarUsuarioPin, out int puntero)) {
                    pinErrado = !await _syretroRemoteService.UsuarioDbMivonex.AutenticarPIN(
                        _syretroRemoteService.SecurityContext, puntero);
                    permiso = !pinErrado;
                }
            }

            // The custom permission callback runs last, only after the user and PIN checks pass;
            // permisoDenegado records its refusal so the denial text can be told apart from a
            // missing user.
            if (permiso && funcionPermiso != null) {
                permiso = await funcionPermiso(_syretroRemoteService.UsuarioDbMivonex);
                if (!permiso) {
                    permisoDenegado = true;
                }
            }
            
            TRespuesta? respuesta = permiso ? await FuncionServicio.Invoke(_syretroRemoteService) : default;

            if (sinEnvelope) {
                return Json(respuesta);
            }

            RespuestaJsonModel<TRespuesta?> RespuestaJson = new RespuestaJsonModel<TRespuesta?> {
                Contenido = respuesta,
                PermisoSyretroOk = permiso,
                RespuestaOk = permiso,
                SemaforoConcurrencia = FuncionSemaforoConcurrencia?.Invoke(),
                ContenidoTieneDatos = respuesta != null
            };

            // Results deriving from ModelRespuestaBase add their own response info to the
            // envelope.
            if (respuesta is ModelRespuestaBase respuestaModelRespuestaBase) {
                RespuestaJson.AnexarInfoModelRespuesta(respuestaModelRespuestaBase);
            }

            // Error text precedence: a wrong PIN first, then a refused custom permission,
            // otherwise a missing or unauthenticated user.
            if (!permiso) {
                if (pinErrado) {
                    RespuestaJson.Errores.Add(Texto.UsuarioPinIncorrecto);
                }
                else {
                    if (permisoDenegado) {
                        RespuestaJson.Errores.Add(Texto.UsuarioPermisoDenegado);
                    }
                    else {
                        RespuestaJson.Errores.Add(Texto.UsuarioSyretroRequerido);
                    }
                }
            }

            JsonResult ResultadoDevuelto = Json(RespuestaJson);
            return ResultadoDevuelto;
        }

        return Json(RespuestaJsonModel<TRespuesta?>.RespuestaJsonModelErrorDb());
    }

    /// <summary>
    /// Forwards with an envelope and no custom permission callback.
    /// </summary>
    protected async Task<IActionResult> RespuestaJsonModeloObjetoAsync<TRespuesta>(string? c, string? s,
        Func<ISyretroService, Task<TRespuesta>> FuncionServicio, bool exigirUsuario = false,
        string? impersonarUsuarioPin = null, Func<SemaforoConcurrencia>? FuncionSemaforoConcurrencia = null) =>
        await RespuestaJsonModeloObjetoAsync(false, c, s, FuncionServicio, exigirUsuario, impersonarUsuarioPin, FuncionSemaforoConcurrencia);

    /// <summary>
    /// c and s come from the request model; a null model passes null for both.
    /// </summary>
    protected async Task<IActionResult> RespuestaJsonModeloObjetoAsync<TRespuesta>(RequestModelBase? modelo,
        Func<ISyretroService, Task<TRespuesta>> FuncionServicio) =>
        await RespuestaJsonModeloObjetoAsync(false, modelo?.c, modelo?.s, FuncionServicio);

    /// <summary>
    /// Puntero selects the image id, IdOrigenN and IdOrigen narrow the query only when supplied,
    /// and the first match is read without change tracking.
    /// </summary>
    protected async Task<ActionResult> RespuestaImagen(int Puntero, int? IdOrigen, int? IdOrigenN = null, bool thn = false) {

        byte[]? blob = null;
        string? extension = null;
        bool archivoEncontrado = false;

        var query = _syretroRemoteService.Context.Imagenes
            .Where(i => i.IdImagen == Puntero);

        if (IdOrigenN.HasValue) {
            query = query.Where(i => i.IdOrigenN == IdOrigenN.Value);
        }

        if (IdOrigen.HasValue) {
            query = query.Where(i => i.Origen == IdOrigen.Value);
        }

        var archivo = await query.AsNoTracking().FirstOrDefaultAsync();

        if (archivo != null) {
            // The thumbnail is used only when it is requested and TieneThn is 1; for example, thn
            // true with TieneThn 0 serves the full image with its Formato.
            if (thn && archivo.TieneThn == 1) {
                extension = archivo.FormatoThn;
                blob = archivo.Thn;
            }
            else {
                extension = archivo.Formato;
                blob = archivo.Imagen;
            }

            // A row whose blob is null or empty yields 404, the same as a missing row.
            archivoEncontrado = blob is {Length: > 0};
        }

        if (archivoEncontrado) {
            // MimeMapping maps the stored format string to the MIME type sent with the bytes.
            string tipoMime = MimeMapping.MimeUtility.GetMimeMapping(extension);
            return File(
                blob, 
                tipoMime);
        } else {
            return NotFound();
        }
    }

    protected ConfiguracionHablador ConfiguracionHabladorPredeterminada(ISyretroService servicio) {

        // A missing options object or Value gives null here.
        bool? precioConImpuestosIncluido = _opcionesSrv?.Value?.PrecioConImpuestoIncluido;
        bool esVenezolano = servicio.CompaniaPredeterminada?.EsVenezolana ?? false;

        // MostrarSinImpuesto is true only when the option is explicitly false, so null and true
        // both give false. Foreign currency is preferred for a Venezuelan company or a database
        // kept in foreign currency, but it is marked available only for a Venezuelan company.
        ConfiguracionHablador config = new ConfiguracionHablador {
            MostrarSinImpuesto = precioConImpuestosIncluido is {} valor && !valor,
            TransaccionEnMonedaExtranjera = servicio.CompaniaPredeterminada?.Moneda?.BaseDeDatosEsEnMonedaExtranjera ?? false,
            PreferirMostrarMonedaExtranjera = esVenezolano || (servicio.CompaniaPredeterminada?.Moneda?.BaseDeDatosEsEnMonedaExtranjera ?? false),
            DisponibleMostrarMonedaExtranjera = esVenezolano
        };

        return config;
    }
}
