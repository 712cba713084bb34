/*
 * Serves as the base page model: it binds a return URL and alert texts from the request and turns
 * Identity results into messages or redirects. Each alert setter forwards its text into Mensajes,
 * so a redirect that carries AlertInfo, AlertError or AlertWarning in its query shows that message
 * on the page it loads. RedirigirSegunIdentityResult produces such redirects.
 * MensajesFromIdentityResult fills Mensajes directly for the current response.
 */
using PribeBex.Srv.Models.Alert;
using PribeBex.Srv.Res;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Linq;
using System.Text;

namespace PribeBex.Srv.Models.Paginas;

/// <summary>
/// Base para cualquier página de esta aplicación
/// </summary>
public class PaginaModel : PageModel
{
    // Obtener la ruta actual completa, incluyendo los parametros
    public string RutaActualCompleta => HttpContext.Request.Path + HttpContext.Request.QueryString;
    // Guarda la página desde la cual se vino redirigido
    [BindProperty(SupportsGet = true)]
    public string? ReturnUrl { get; set; }

    // Si no tiene la página desde el cual se vino, o no es local, es la raíz '/'
    public string ReturnUrlSafe => ReturnUrl != null && Url.IsLocalUrl(ReturnUrl) ? ReturnUrl : "/";

    #region MENSAJES Alertas
    /// <summary>
    /// Bound from the query string on GET as well as POST. The setter stores the text and passes it
    /// on to Mensajes.
    /// </summary>
    private string? _alertError;
    [BindProperty(SupportsGet = true)]
    public string? AlertError
    {
        get => _alertError;
        set
        {
            _alertError = value;
            Mensajes.AgregarMensajeError(_alertError);
        }
    }

    private string? _alertInfo;
    [BindProperty(SupportsGet = true)]
    public string? AlertInfo
    {
        get => _alertInfo;
        set
        {
            _alertInfo = value;
            Mensajes.AgregarMensajeInfo(_alertInfo);
        }
    }

    private string? _alertWarning;
    [BindProperty(SupportsGet = true)]
    public string? AlertWarning
    {
        get => _alertWarning;
        set
        {
            _alertWarning = value;
            Mensajes.AgregarMensajeAdvertencia(value);
        }
    }

    /// <summary>
    /// Created at construction, before model binding runs the alert setters that write into it.
    /// </summary>
    public MensajesAlert Mensajes { get; set; } = new();
    #endregion


    /// <summary>
    /// On success, fills the success template with args and redirects to the current page with
    /// AlertInfo and Id as route values. On failure, the redirect carries only AlertError.
    /// </summary>
    protected IActionResult RedirigirSegunIdentityResult(IdentityResult result, string? id, string plantillaMensajeExito,
            string? plantillaMensajeError, string titulo, string? returnUrl, params object?[] args)
    {
        if (result.Succeeded)
        {
            var mensajeOk = string.Format(plantillaMensajeExito, args);
            return RedirectToPage(new
            {
                AlertInfo = mensajeOk,
                Id = id
            });
        }
        // A null template falls back to the general error text. Only the first error's description
        // fills {0}: for errors "A" and "B" with the template "Error: {0}", the result is "Error:
        // A".
        plantillaMensajeError ??= ValidacionModelos.AlertMensajeErrorGeneral;
        var mensajeError = string.Format(plantillaMensajeError, result.Errors.FirstOrDefault()?.Description);
        return RedirectToPage(new { AlertError = mensajeError });
    }

    /// <summary>
    /// Clears any pending messages and adds one error message. The message holds every Identity
    /// error description with titulo and args, or just titulo when the descriptions join to blank
    /// text.
    /// </summary>
    public void MensajesFromIdentityResult(IdentityResult result, string titulo, params object?[] args)
    {
        Mensajes.Clear();

        StringBuilder sB = new();
        // newLine is null on the first pass, so separators appear only between entries: errors A
        // and B give "A", a newline, then "B".
        string? newLine = null;

        result.Errors.ToList().ForEach(e =>
        {
            sB.AppendFormat("{0}{1}", newLine, e.Description);
            newLine = System.Environment.NewLine;
        });
        string mensaje = sB.ToString();

        if (!string.IsNullOrWhiteSpace(mensaje))
        {
            Mensajes.AgregarMensajeError(mensaje, titulo, args);
            return;
        }
        Mensajes.AgregarMensajeError(titulo, args: args);


    }
}
