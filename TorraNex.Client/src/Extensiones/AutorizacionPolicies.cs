/*
 * Registers authorization policies on AuthorizationOptions from two scheme names. The default
 * policy accepts an authenticated user from either scheme, and named policies narrow it to one
 * scheme.
 */
using Microsoft.AspNetCore.Authorization;

namespace TorraNex.Client.Extensiones;

public static class AutorizacionPolicies
{
    public static void ConfigurarPoliticasAutorizacion(this AuthorizationOptions options, string esquemaJwt, string esquemaCookies)
    {
        // Politica por defecto: usuario autenticado
        AuthorizationPolicy defaultPolicy = new AuthorizationPolicyBuilder(esquemaCookies, esquemaJwt)
            .RequireAuthenticatedUser().Build();
        options.DefaultPolicy = defaultPolicy;

        options.AddPolicy("PageInvitado", policyBuilder =>
        {
            // Adds the cookie scheme only, so a JWT-only identity fails this policy.
            policyBuilder.RequireAuthenticatedUser().AddAuthenticationSchemes(esquemaCookies);
        });

        options.AddPolicy("Usuario", policyBuilder =>
        {
            policyBuilder.RequireAuthenticatedUser().AddAuthenticationSchemes(esquemaJwt).RequireUsuarioSyretroClaims();
        });
    }

    /// <summary>
    /// RequireClaim with several values passes when any "scope" claim exactly equals any one listed
    /// value, so "email" alone satisfies it.
    /// </summary>
    private static AuthorizationPolicyBuilder RequireUsuarioSyretroClaims(this AuthorizationPolicyBuilder policyBuilder) =>
        policyBuilder.RequireClaim("scope", "api.mivonex", "openid", "profile",  "email");
}
