using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Backend.Tests.Base;

/// <summary>
/// Servidor HTTP local para las pruebas: cada petición la contesta el manejador dado.
/// </summary>
public sealed class ServidorHttpPrueba : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly Func<HttpListenerRequest, string, (int, string)> _manejador;

    public Uri Url { get; }

    public List<string> Peticiones { get; } = [];

    /// <param name="manejador">Recibe la petición y su cuerpo; devuelve código HTTP y contenido.</param>
    public ServidorHttpPrueba(Func<HttpListenerRequest, string, (int, string)> manejador)
    {
        _manejador = manejador;
        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        int puerto = ((IPEndPoint)tcp.LocalEndpoint).Port;
        tcp.Stop();
        Url = new Uri($"http://localhost:{puerto}/");
        _listener.Prefixes.Add(Url.ToString());
        _listener.Start();
        _ = Task.Run(Atender);
    }

    private async Task Atender()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext contexto;
            try { contexto = await _listener.GetContextAsync(); }
            catch (Exception) { return; }
            string cuerpo = await new StreamReader(contexto.Request.InputStream).ReadToEndAsync();
            var (codigo, contenido) = _manejador(contexto.Request, cuerpo);
            lock (Peticiones) Peticiones.Add($"{contexto.Request.HttpMethod} {contexto.Request.Url!.PathAndQuery} {cuerpo}");
            contexto.Response.StatusCode = codigo;
            byte[] bytes = Encoding.UTF8.GetBytes(contenido);
            await contexto.Response.OutputStream.WriteAsync(bytes);
            contexto.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}
