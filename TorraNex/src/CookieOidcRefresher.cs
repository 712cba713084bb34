using System.Globalization;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authentication.OpenIdConnect;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Protocols.OpenIdConnect;
using Microsoft.IdentityModel.Tokens;

namespace TorraNex
{
    /// <summary>
    /// Renueva los tokens guardados en la cookie con el refresh_token cuando al access_token le quedan menos de 5
    /// minutos; si el servidor de identidad lo rechaza, la cookie deja de valer y el usuario debe volver a entrar.
    /// </summary>
    internal sealed class CookieOidcRefresher(IOptionsMonitor<OpenIdConnectOptions> oidcOptionsMonitor)
    {
        // El nonce del inicio de sesión ya no existe (su cookie se borra al terminar el flujo), y una respuesta de
        // refresh_token no lo trae.
        private readonly OpenIdConnectProtocolValidator oidcTokenValidator = new()
        {
            RequireNonce = false,
        };

        public async Task ValidateOrRefreshCookieAsync(CookieValidatePrincipalContext validateContext, string oidcScheme)
        {
            var accessTokenExpirationText = validateContext.Properties.GetTokenValue("expires_at");
            // If expires_at is missing or unreadable, the cookie is left as it is: no refresh and
            // no rejection.
            if (!DateTimeOffset.TryParse(accessTokenExpirationText, CultureInfo.InvariantCulture, out var accessTokenExpiration))
            {
                return;
            }

            var oidcOptions = oidcOptionsMonitor.Get(oidcScheme);
            // TimeProvider is filled in when the OpenID Connect options are configured; the !
            // relies on that.
            var now = oidcOptions.TimeProvider!.GetUtcNow();
            // Example: now 10:00 and expiry 10:06 means no refresh. Expiry 10:04 means 10:05 is
            // not earlier, so the tokens are renewed.
            if (now + TimeSpan.FromMinutes(5) < accessTokenExpiration)
            {
                return;
            }

            var oidcConfiguration = await oidcOptions.ConfigurationManager!.GetConfigurationAsync(validateContext.HttpContext.RequestAborted);
            var tokenEndpoint = oidcConfiguration.TokenEndpoint ?? throw new InvalidOperationException("No se puede renovar la cookie: falta el token_endpoint.");

            using var refreshResponse = await oidcOptions.Backchannel.PostAsync(tokenEndpoint,
                new FormUrlEncodedContent(new Dictionary<string, string?>()
                {
                    ["grant_type"] = "refresh_token",
                    ["client_id"] = oidcOptions.ClientId,
                    ["client_secret"] = oidcOptions.ClientSecret,
                    ["scope"] = string.Join(" ", oidcOptions.Scope),
                    ["refresh_token"] = validateContext.Properties.GetTokenValue("refresh_token"),
                }));

            // An expired or revoked refresh_token ends here, and rejecting the principal signs the
            // user out.
            if (!refreshResponse.IsSuccessStatusCode)
            {
                validateContext.RejectPrincipal();
                return;
            }

            var refreshJson = await refreshResponse.Content.ReadAsStringAsync();
            var message = new OpenIdConnectMessage(refreshJson);

            // Cloned so the shared options are not changed on each request.
            var validationParameters = oidcOptions.TokenValidationParameters.Clone();
            // A configuration manager lets validation pick up rotated signing keys. Otherwise, the
            // issuer and keys are pinned from the configuration fetched above.
            if (oidcOptions.ConfigurationManager is BaseConfigurationManager baseConfigurationManager)
            {
                validationParameters.ConfigurationManager = baseConfigurationManager;
            }
            else
            {
                validationParameters.ValidIssuer = oidcConfiguration.Issuer;
                validationParameters.IssuerSigningKeys = oidcConfiguration.SigningKeys;
            }

            var validationResult = await oidcOptions.TokenHandler.ValidateTokenAsync(message.IdToken, validationParameters);

            if (!validationResult.IsValid)
            {
                validateContext.RejectPrincipal();
                return;
            }

            var validatedIdToken = JwtSecurityTokenConverter.Convert(validationResult.SecurityToken as JsonWebToken);
            // A refreshed id_token may repeat the login nonce. With no nonce to compare against,
            // the validator would reject it.
            validatedIdToken.Payload["nonce"] = null;
            // This throws on failure instead of returning a result, so a bad response surfaces as
            // an exception, not a rejection.
            oidcTokenValidator.ValidateTokenResponse(new()
            {
                ProtocolMessage = message,
                ClientId = oidcOptions.ClientId,
                ValidatedIdToken = validatedIdToken,
            });

            // Reissues the cookie so the new tokens are saved.
            validateContext.ShouldRenew = true;
            validateContext.ReplacePrincipal(new ClaimsPrincipal(validationResult.ClaimsIdentity));

            // Throws if expires_in is missing. Example: 3600 at 10:00 gives an expires_at of
            // 11:00, written in "o" format so that the parse above reads it back.
            var expiresIn = int.Parse(message.ExpiresIn, NumberStyles.Integer, CultureInfo.InvariantCulture);
            var expiresAt = now + TimeSpan.FromSeconds(expiresIn);
            // StoreTokens replaces the whole set; any token not listed here is dropped.
            validateContext.Properties.StoreTokens([
                new() { Name = "access_token", Value = message.AccessToken },
                new() { Name = "id_token", Value = message.IdToken },
                new() { Name = "refresh_token", Value = message.RefreshToken },
                new() { Name = "token_type", Value = message.TokenType },
                new() { Name = "expires_at", Value = expiresAt.ToString("o", CultureInfo.InvariantCulture) },
            ]);
        }
    }
}
