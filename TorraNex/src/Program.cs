/*
 * Starts the Syretro Pocket web server. A bootstrap Serilog logger is set first so startup
 * failures get logged, then services are registered. A database-preparation request can end the
 * process before the app is built. Otherwise the pipeline adds error handling, HTTPS redirection
 * except for two image endpoints, authentication and endpoints, and an OIDC login route.
 */
using TorraNex;
using TorraNex.Client;
using TorraNex.Components;
using TorraNex.Security.Srv;
using PribeBex.Srv;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.Logging;
using MudBlazor.Services;
using MudBlazor.Translations;
using Serilog;
using static PribeBex.Srv.LineaDeComandos;
using static System.String;

public class Program
{
	private static void Main(string[] args)
	{
		Log.Logger = PribeBex.Base.Log.LogHandler.DefaultSrvLoggerConfiguration(
			"SyretroPocketServer").CreateBootstrapLogger();
		Log.Information("Iniciando Syretro Pocket Server...");

		try
		{
			var builder = WebApplication.CreateBuilder(args);


			builder.Services.AddAntiforgery();

			builder.Services
				.AddSerilog()
				.AddMudServices()
				.AddMudTranslations()
				.AddRazorComponents()
				.AddInteractiveWebAssemblyComponents()
				.AddAuthenticationStateSerialization();


			#region Configuración de los servicios de la aplicación

			TorraNexStartup.ConfigureSyretroServices(builder, args);

			// When this returns true, Main returns before Build, so the server is never built or
			// run.
			if (PrepararDbSolicitado(builder.Configuration, args, true))
				return;

			#endregion

			var app = builder.Build();

			app.UseSerilogRequestLogging();


			if (app.Environment.IsDevelopment())
			{
				string swaggerClientSecret = "YOUR_CLIENT_SECRET";

				app.UseDeveloperExceptionPage();
				app.UseWebAssemblyDebugging();
				app.UseSwagger();
				// Swagger UI gets tokens through the authorization code grant, sending its client
				// credentials with basic authentication; it is set up only in Development.
				app.UseSwaggerUI(c =>
				{
					c.OAuthClientId("SyretroPocket");
					c.OAuthClientSecret(swaggerClientSecret);
					c.OAuthScopes("openid", "profile", "email", "roles", "api.mivonex");
					c.OAuthUseBasicAuthenticationWithAccessCodeGrant();
				});
			}
			else
			{
				// createScopeForErrors runs the re-executed /Error request in a fresh service
				// scope.
				app.UseExceptionHandler("/Error", createScopeForErrors: true);
				app.UseHsts();
			}

			//Anulamos la restricción https solo para endpoint donde se muestran las imagenes de la aplicación
			app.UseWhen(
				httpContext =>
				{
					// Matching is by whole path segments and ignores case. For example,
					// /api/restaurant/ImagenBoton/5 skips redirection, while
					// /api/restaurant/ImagenBotones is redirected.
					return !httpContext.Request.Path.StartsWithSegments("/api/restaurant/ImagenBoton", StringComparison.InvariantCultureIgnoreCase) &&
								!httpContext.Request.Path.StartsWithSegments("/api/ventas/ImagenItemVenta", StringComparison.InvariantCultureIgnoreCase);
				},
				builder => { builder.UseHttpsRedirection(); }
			);

			// Error status responses without a body are re-executed against /not-found.
			app.UseStatusCodePagesWithReExecute("/not-found");
			app.UseCors();
			app.UseAuthentication();
			app.UseAuthorization();
			app.UseAntiforgery();

			// Identity model log messages include personal data only in Development.
			Microsoft.IdentityModel.Logging.IdentityModelEventSource.ShowPII = app.Environment.IsDevelopment();

			// Configuración de Endpoints
			app.MapControllers();
			app.MapStaticAssets();
			app.MapDefaultControllerRoute();
			// Any request no other endpoint matches is served index.html.
			app.MapFallbackToFile("index.html");

			app.MapRazorComponents<App>()
				.AddInteractiveWebAssemblyRenderMode()
				.AddAdditionalAssemblies(typeof(TorraNex.Client._Imports).Assembly);


			//Configuración de las rutas de autenticación
			app.MapGroup("/authentication").MapLoginAndLogout();

			app.MapGet("/Account/Login", (string? returnUrl, HttpContext context) =>
			{
				// Determine redirect target after challenge
				var redirect = !IsNullOrEmpty(returnUrl) && UrlActions.IsLocalUrl(returnUrl) ? returnUrl : "/";

				var props = new AuthenticationProperties { RedirectUri = redirect };
				return Results.Challenge(props, ["OpenIdConnect"]);
			});


			app.Run();
		}
		catch (Exception ex) when (ex is not Microsoft.Extensions.Hosting.HostAbortedException)

		{
			Log.Fatal(ex, "Error no manejado");
		}
		finally
		{
			Log.Information("Syretro Pocket Server finalizado.");
			// Flushes buffered log events before the process exits.
			Log.CloseAndFlush();
		}

	}

}
