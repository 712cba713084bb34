using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;
using TorraNex.Security.Srv;

namespace Microsoft.AspNetCore.Routing;

internal static class LoginLogoutEndpointRouteBuilderExtensions
{
    /// <summary>
    /// GET login (desafío OpenID Connect) y POST logout (cierra la cookie y la sesión en el servidor de identidad,
    /// que vuelve a SignedOutCallbackPath).
    /// </summary>
    internal static IEndpointConventionBuilder MapLoginAndLogout(this IEndpointRouteBuilder endpoints)
    {
        var group = endpoints.MapGroup("");

        group.MapGet("/login", (string? returnUrl) => TypedResults.Challenge(PropiedadesAutenticacion(returnUrl), ["OpenIdConnect"]))
            .AllowAnonymous();

        // Sin cerrar también la sesión OpenID Connect, el próximo desafío entraría de nuevo con la misma cuenta.
        group.MapPost("/logout", ([FromForm] string? returnUrl) => TypedResults.SignOut(PropiedadesAutenticacion(returnUrl),
            [CookieAuthenticationDefaults.AuthenticationScheme, "OpenIdConnect"]));

        return group;
    }

    private static AuthenticationProperties PropiedadesAutenticacion(string? returnUrl)
    {
        // Solo rutas locales, para no redirigir a otro sitio.
        var redirect = UrlActions.IsLocalUrl(returnUrl) ? returnUrl : "/";
        return new AuthenticationProperties { RedirectUri = redirect };
    }
}
