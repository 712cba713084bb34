using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using MudBlazor.Services;
using TorraNex.Client.ApiClients;
using TorraNex.Client.Extensiones;
using TorraNex.Client.Services;

namespace TorraNex.Client;

public class Program
{
    private static async Task Main(string[] args)
    {
        var builder = WebAssemblyHostBuilder.CreateDefault(args);

        builder.Services.AddMudServices();

        // Mismas políticas que el servidor; el estado de autenticación llega serializado desde la cookie del servidor.
        builder.Services.AddAuthorizationCore(options => options.ConfigurarPoliticasAutorizacion("Bearer", "Cookies"));
        builder.Services.AddCascadingAuthenticationState();
        builder.Services.AddAuthenticationStateDeserialization();

        // La api está en el mismo origen que la aplicación.
        builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
        builder.Services.AddScoped<SyretroApiClient>();
        builder.Services.AddScoped<IEnvironmentService, EnvironmentService>();

        await builder.Build().RunAsync();
    }
}
