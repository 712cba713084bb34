using System.Security.Claims;

namespace PribeBex.Base.Shared.Models;

/// <summary>
/// El usuario que traen los claims de una sesión: su identificador es el correo.
/// </summary>
public class UsuarioAutenticadoModel
{
    public UsuarioAutenticadoModel(ClaimsPrincipal claims)
    {
        UserId = claims?.FindFirst("email")?.Value
                 ?? claims?.FindFirst(ClaimTypes.Email)?.Value
                 ?? claims?.Identity?.Name;
    }

    public string? UserId { get; }
}
