/*
 * Registers CORS, JWT bearer authentication and authorization services on the web application
 * builder, all tied to the single "ApiAuthority" configuration value. That value is both the only
 * allowed CORS origin and the authority that issues accepted tokens.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;

namespace PribeBex.Srv;

public static class BuilderExtensions
{
    public static void ConfigurarApi(this WebApplicationBuilder builder)
    {
        var authEndPoint = builder.Configuration.GetValue<string>("ApiAuthority");

        // CORS: solo se permite el mismo origen que la autoridad.
        string[] listadoDominiosPermitidos = [authEndPoint];

        // ──────────────────────────────────────────────────────────────
        // CORS: política default restringida a la autoridad
        // ──────────────────────────────────────────────────────────────
        builder.Services.AddCors(options => options.AddDefaultPolicy(c =>
        {
            c.WithOrigins(listadoDominiosPermitidos);
            c.AllowAnyMethod();
            c.AllowAnyHeader();
            c.AllowCredentials();
            // Wildcard subdomain matching only applies when an allowed origin is written with a
            // "*." pattern. A plain authority URL matches only itself.
            c.SetIsOriginAllowedToAllowWildcardSubdomains();
        }));

        // ──────────────────────────────────────────────────────────────
        // JWT Bearer: validación contra la autoridad del appsettings.
        // ──────────────────────────────────────────────────────────────
        builder.Services
            .AddAuthentication("Bearer")
            .AddJwtBearer(options =>
            {
                options.Authority = authEndPoint;
                options.Audience = "api.ipn";
                // Accepts only tokens whose "typ" header is "at+jwt", so tokens of another type
                // are rejected.
                options.TokenValidationParameters.ValidTypes = ["at+jwt"];
            });

        builder.Services.AddAuthorization();
    }
}
