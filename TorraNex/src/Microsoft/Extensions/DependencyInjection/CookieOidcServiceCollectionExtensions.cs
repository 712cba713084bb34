/*
 * Hooks every cookie validation for the given cookie scheme to a shared refresher bound to the
 * named OIDC scheme. It also makes that OIDC scheme ask for offline access and keep the tokens it
 * receives.
 */
using PribeBex.Base;
using Microsoft.Extensions.Options;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authentication.OpenIdConnect;

namespace Microsoft.Extensions.DependencyInjection;

internal static class CookieOidcServiceCollectionExtensions
{
    public static IServiceCollection ConfigureCookieOidc(this IServiceCollection services, string cookieScheme, string oidcScheme)
    {
        services.AddSingleton<TorraNex.CookieOidcRefresher>();
        services.AddOptions<CookieAuthenticationOptions>(cookieScheme)
            .Configure<TorraNex.CookieOidcRefresher>((cookieOptions, refresher) =>
            {
                // Replaces any OnValidatePrincipal handler already set on these cookie options;
                // the singleton refresher is resolved when the options are first built.
                cookieOptions.Events.OnValidatePrincipal = context => refresher.ValidateOrRefreshCookieAsync(context, oidcScheme);
            });

        services.AddOptions<OpenIdConnectOptions>(oidcScheme).Configure(oidcOptions =>
        {
            // Requesting offline_access lets the provider issue a refresh token, and SaveTokens
            // stores the tokens in the authentication properties.
            oidcOptions.Scope.Add("offline_access");
            oidcOptions.SaveTokens = true;
        });

        return services;
    }
}
