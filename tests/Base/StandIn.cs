using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Backend.Tests.Server;

namespace Backend.Tests.Base;

/// <summary>
/// Un stand-in de stubs/ (compilado por la referencia del proyecto de pruebas) como proceso propio en un puerto libre
/// (o en la dirección dada), con sus ajustes y los que se le den en la línea de comandos (p. ej. "--Bcv:Tasas:dolar=").
/// </summary>
public sealed class StandIn : IDisposable
{
    private readonly Process _proceso;

    public Uri Url { get; }

    private StandIn(Process proceso, Uri url)
    {
        _proceso = proceso;
        Url = url;
    }

    public static Task<StandIn> Arrancar(string nombre, params string[] ajustes) =>
        Arrancar(nombre, new Uri($"http://localhost:{PuertoLibre()}/"), ajustes);

    public static async Task<StandIn> Arrancar(string nombre, Uri url, params string[] ajustes)
    {
        var carpeta = Path.Combine(ServidorFixture.Raiz, "stubs", nombre);
        var dll = Directory.GetFiles(Path.Combine(carpeta, "bin"), nombre + ".dll", SearchOption.AllDirectories)
            .OrderByDescending(File.GetLastWriteTimeUtc).First();
        var inicio = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
        foreach (var argumento in new[] { dll, "--contentRoot", carpeta, "--urls", url.ToString() }.Concat(ajustes))
            inicio.ArgumentList.Add(argumento);
        var standIn = new StandIn(Process.Start(inicio)!, url);
        standIn._proceso.OutputDataReceived += (_, _) => { };
        standIn._proceso.ErrorDataReceived += (_, _) => { };
        standIn._proceso.BeginOutputReadLine();
        standIn._proceso.BeginErrorReadLine();

        // Responde en cuanto escucha, con cualquier código (el terminal pide autenticación).
        using var http = new HttpClient();
        for (var limite = DateTime.UtcNow.AddSeconds(60); ; await Task.Delay(100))
        {
            try
            {
                using var _ = await http.GetAsync(url);
                return standIn;
            }
            catch (HttpRequestException) when (!standIn._proceso.HasExited && DateTime.UtcNow < limite)
            {
            }
            catch
            {
                standIn.Dispose();
                throw;
            }
        }
    }

    public static int PuertoLibre()
    {
        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        int puerto = ((IPEndPoint)tcp.LocalEndpoint).Port;
        tcp.Stop();
        return puerto;
    }

    public void Dispose()
    {
        _proceso.Kill(entireProcessTree: true);
        _proceso.WaitForExit();
        _proceso.Dispose();
    }
}
