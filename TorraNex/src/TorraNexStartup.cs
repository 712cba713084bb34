/*
 * Registers everything the web host needs before it is built. It checks command-line
 * configuration, binds option sections and copies two optional settings into static fields. It
 * then registers controllers, Swagger, CORS and four SQL Server contexts, plus authentication that
 * combines a cookie with OpenID Connect and JWT bearer tokens, and the authorization policies. The
 * Authority value read from ApiAuthority feeds three places: the CORS origin, the bearer Authority
 * and the Swagger OAuth URLs, so changing that one setting moves all three.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Reflection;
using TorraNex.Components;
using TorraNex.Autenticacion;
using TorraNex.Client.Extensiones;
using TorraNex.Models;
using TorraNex.Services;
using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.DataContext.Mivonex.EntitiesApiClient;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.Srv;
using PribeBex.Srv.Models;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Authentication.OpenIdConnect;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using Microsoft.OpenApi;
using Serilog;

namespace TorraNex
{
    internal static class TorraNexStartup
    {
        /// <summary>
        /// Runs the command-line preparation before it reads any setting. A failed preparation
        /// aborts startup before a single service is registered.
        /// </summary>
        public static void ConfigureSyretroServices(WebApplicationBuilder builder, string[] args)
        {
            var config = builder.Configuration;
            var services = builder.Services;

            var prepararConfiguracionComandoOk = LineaDeComandos.PrepararAppSettingsSolicitadoOk(config, args);
            if (!prepararConfiguracionComandoOk)
            {
                throw new InvalidOperationException("No se pudo preparar la configuración de la aplicación");
            }

            // The connection string is resolved from the configuration and the arguments under the
            // name DefaultConnection, and all four contexts below use it.
            var connectionString = LineaDeComandos.ObtenerConnectionString(config, args, "DefaultConnection");

            // credenciales
            services.Configure<Credenciales>(config.GetSection("Credenciales"));

            // api authority
            services.Configure<ApiAuthority>(config.GetSection("ApiAuthority"));

            // opciones servicio Syretro
            services.Configure<OpcionesSrv>(config.GetSection("OpcionesSrv"));
            // carpeta de archivos subidos (api/archivos); sin el ajuste, la del código (C:\SyretroPocketServer\Uploads)
            if (config["OpcionesSrv:RutaUploads"] is { Length: > 0 } rutaUploads)
                PribeBex.Base.Modelos.Mivonex.BO.Imagenes.ExtensionesImagenes.RutaInicioUpload = Directory.CreateDirectory(rutaUploads).FullName;
            // api de quitar el fondo (api/imagenes/quitarfondo); sin el ajuste, la del código
            if (config["OpcionesSrv:UrlApiQuitarFondo"] is { Length: > 0 } urlApiQuitarFondo)
                PribeBex.Base.Media.MediaFactory.UrlApiQuitarFondo = urlApiQuitarFondo;

            // JSON options are added by the second AddControllers call further down; both calls
            // configure the same MVC setup.
            services.AddControllers();
            services.AddEndpointsApiExplorer();
            // The later AddSwaggerGen call, which takes options, adds the OAuth2 security setup to
            // this same generator.
            services.AddSwaggerGen();

            // Read straight from configuration rather than through the bound options, so it is
            // null when the ApiAuthority section has no Authority key.
            var authEndPoint = config.GetSection("ApiAuthority").GetValue<string>(nameof(ApiAuthority.Authority));

            // The only CORS origin is the identity authority itself.
            var listadoDominiosPermitidos = new[]
            {
                authEndPoint
            };

            services.AddCors(options =>
            {
                options.AddDefaultPolicy(builder =>
                {
                    builder.WithOrigins(listadoDominiosPermitidos);
                    builder.AllowAnyMethod();
                    builder.AllowAnyHeader();
                    // ASP.NET Core rejects AllowCredentials together with AllowAnyOrigin, which is
                    // why credentials go with an explicit origin list.
                    builder.AllowCredentials();
                    builder.SetIsOriginAllowedToAllowWildcardSubdomains();
                });
            });

            // All four contexts take their migrations from MivonexContext's assembly and share one
            // connection string.
            var migrationsAssembly = typeof(MivonexContext).GetTypeInfo().Assembly.GetName().Name;

            // dbcontext tablas generales
            services.AddDbContext<MivonexContext>(options =>
                    options.UseSqlServer(connectionString, x =>
                    {
                        // Migrations come from MivonexContext's assembly. NetTopologySuite enables
                        // spatial column types. SingleQuery loads included collections in one
                        // joined SQL statement rather than one statement per collection.
                        x.MigrationsAssembly(migrationsAssembly);
                        x.UseNetTopologySuite();
                        x.UseQuerySplittingBehavior(QuerySplittingBehavior.SingleQuery);
                    }), ServiceLifetime.Scoped);

            // dbcontext tablas de inventario
            services.AddDbContext<MivonexInvContext>(options =>
                    options.UseSqlServer(connectionString, x =>
                    {
                        x.MigrationsAssembly(migrationsAssembly);
                        x.UseNetTopologySuite();
                        x.UseQuerySplittingBehavior(QuerySplittingBehavior.SingleQuery);
                    }), ServiceLifetime.Scoped);

            // dbcontext tablas de seguridad
            services.AddDbContext<MivonexSecurityContext>(options =>
                    options.UseSqlServer(connectionString, x =>
                    {
                        x.MigrationsAssembly(migrationsAssembly);
                        x.UseNetTopologySuite();
                        x.UseQuerySplittingBehavior(QuerySplittingBehavior.SingleQuery);
                    }), ServiceLifetime.Scoped);

            // dbcontext tablas de api
            services.AddDbContext<MivonexApiClientContext>(options =>
                    options.UseSqlServer(connectionString, x =>
                    {
                        x.MigrationsAssembly(migrationsAssembly);
                        x.UseNetTopologySuite();
                        x.UseQuerySplittingBehavior(QuerySplittingBehavior.SingleQuery);
                    }), ServiceLifetime.Scoped);

            // estándar control de acceso
            JwtSecurityTokenHandler.DefaultInboundClaimTypeMap.Clear();

            // configuración cookies-oidc
            services.AddAuthentication(options =>
            {
                // DefaultScheme serves authenticate, challenge and forbid when no scheme is named,
                // so an unauthenticated request for a page is challenged through OpenID Connect.
                // The resulting sign-in is stored in the cookie.
                options.DefaultScheme = "OpenIdConnect";
                options.DefaultSignInScheme = CookieAuthenticationDefaults.AuthenticationScheme;
            })
                .AddCookie(CookieAuthenticationDefaults.AuthenticationScheme)
                .AddOpenIdConnect("OpenIdConnect", oidcOptions =>
                {
                    // Binding comes first so that the assignments below override any matching
                    // values from the OpenIdConnect section.
                    builder.Configuration.Bind("OpenIdConnect", oidcOptions);
                    oidcOptions.PushedAuthorizationBehavior = PushedAuthorizationBehavior.Disable;
                    oidcOptions.SignInScheme = CookieAuthenticationDefaults.AuthenticationScheme;
                    // Makes the identity provider ask for credentials on every sign-in, even when
                    // it already has a session.
                    oidcOptions.Prompt = "login";
                    // This entry holds two scopes separated by a space. Scopes are joined with
                    // spaces in the request, so openid and profile both go out in the scope
                    // parameter.
                    oidcOptions.Scope.Add("openid profile");
                    oidcOptions.Scope.Add("email");
                    oidcOptions.Scope.Add("api.mivonex");

                    // Both paths are URLs the identity provider redirects back to, after sign-in
                    // and after sign-out respectively.
                    oidcOptions.CallbackPath = new PathString("/authentication/login-callback");
                    oidcOptions.SignedOutCallbackPath = new PathString("/home");

                    oidcOptions.MapInboundClaims = true;
                    // Cookie users take their roles from the "roles" claim, while bearer users
                    // (below) take them from "role". IsInRole therefore reads a different claim
                    // depending on the scheme.
                    oidcOptions.TokenValidationParameters.NameClaimType = "name";
                    oidcOptions.TokenValidationParameters.RoleClaimType = "roles";
                })
                .AddJwtBearer(options =>
                {
                    // Tokens are accepted only when their audience is api.mivonex, the same scope the
                    // sign-in requests.
                    options.Audience = "api.mivonex";
                    options.Authority = authEndPoint;
                    // The parameters object is replaced as a whole. Audience still applies because
                    // the handler fills ValidAudience from options.Audience when it is empty, and
                    // the issuer is checked against the Authority's metadata.
                    options.TokenValidationParameters = new TokenValidationParameters
                    {
                        NameClaimType = "name",
                        RoleClaimType = "role",
                        ValidateIssuer = true,
                        ValidateAudience = true,
                        ValidateLifetime = true
                    };
                    options.Events = new()
                    {
                        OnChallenge = async context =>
                        {
                            // Taking over the response stops the default challenge from also
                            // writing to it, so the JSON body below is the only output.
                            context.HandleResponse(); // Prevent default 302 redirect
                            context.Response.StatusCode = 401;
                            context.Response.ContentType = "application/json";

                            var message = "No autorizado.";

                            // Opcional: si quieres personalizar según si expiró o no
                            if (context.AuthenticateFailure != null &&
                                context.AuthenticateFailure.Message.Contains("expired"))
                            {
                                message = "El token de acceso ha expirado.";
                            }

                            // The message is wrapped in Respuesta<string> so that the 401 body has
                            // the same JSON shape as other API replies.
                            var result = new Respuesta<string>(message);

                            await context.Response.WriteAsJsonAsync(result);
                        }
                    };
                });

            // Makes the authentication state available to Blazor components as a cascading
            // parameter.
            builder.Services.AddCascadingAuthenticationState();

            // configura la cookie-oidc de forma habitual en Blazor
            services.ConfigureCookieOidc(CookieAuthenticationDefaults.AuthenticationScheme, "OpenIdConnect");

            // ✅ CONFIGURAR POLÍTICAS DE AUTORIZACIÓN CON JWT
            builder.Services.AddAuthorization(options =>
            {
                // "Bearer" and "Cookies" are the default scheme names that AddJwtBearer and
                // CookieAuthenticationDefaults use, so the policies refer to the two schemes
                // registered above.
                options.ConfigurarPoliticasAutorizacion("Bearer", "Cookies");
            });

            // controladores api y json
            services.AddControllers().AddJsonOptions(options =>
            {
                // Null properties are left out of responses: an object with a = 1 and b = null is
                // written as {"a":1}.
                options.JsonSerializerOptions.DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull;
            });

            // Swagger UI signs in with the authorization-code flow against the authority's
            // /connect/authorize and /connect/token endpoints. The dictionary lists the scopes a
            // user can tick in the UI.
            services.AddSwaggerGen(options =>
            {
                //Configura la seguridad del token JWT.
                var securityScheme = new OpenApiSecurityScheme
                {
                    Type = SecuritySchemeType.OAuth2,
                    Flows = new OpenApiOAuthFlows
                    {
                        AuthorizationCode = new OpenApiOAuthFlow
                        {
                            AuthorizationUrl = new(authEndPoint + "/connect/authorize"),
                            TokenUrl = new(authEndPoint + "/connect/token"),
                            Scopes = new Dictionary<string, string>
                            {
                                ["openid"] = "Open ID",
                                ["profile"] = "Perfil",
                                ["email"] = "Email",
                                ["roles"] = "Roles de Usuarios",
                                ["api.mivonex"] = "Api Syretro Systems",
                            }
                        }
                    }
                };

                //Configuración de injección de seguridad para el visualizador swagger.
                // The reference needs the document it lives in: without it the requirement is written as {} and
                // Swagger UI sends no token.
                Func<OpenApiDocument, OpenApiSecurityRequirement> securiryRequirement = d => new OpenApiSecurityRequirement
                {
                    [new OpenApiSecuritySchemeReference(
                        referenceId: "oauth2",
                        hostDocument: d,
                        externalResource: null)] = new List<string>()
                };

                // The definition name "oauth2" has to equal the referenceId used in the
                // requirement, or the reference resolves to nothing.
                options.AddSecurityDefinition("oauth2", securityScheme);
                // The requirement is added at document level, so every operation shows the lock
                // and Swagger UI sends the token with each request.
                options.AddSecurityRequirement(securiryRequirement);
            });

            services.AddHttpContextAccessor();
            // Registered per request, the same lifetime as the DbContexts, so it can take those
            // contexts as dependencies.
            services.AddScoped<ISyretroService, SyretroService>();

            // auth filters
            services.AddScoped<ApiKeyAuthFilter>();        // filtro con DI
        }
    }
}
