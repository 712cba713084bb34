using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace Backend.Tests.Base;

/// <summary>
/// Servidor HTTP local para las pruebas: cada petición la contesta el manejador dado.
/// Con usuario y clave exige autenticación HTTP Digest (RFC 7616, MD5, qop=auth), como los terminales Hikvision.
/// </summary>
public sealed class ServidorHttpPrueba : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly Func<HttpListenerRequest, string, (int, string)> _manejador;
    private readonly string? _usuario;
    private readonly string? _clave;
    private const string Realm = "DS-K1T";
    private const string Nonce = "4e6f6e63652d707275656261";

    public Uri Url { get; }

    public List<string> Peticiones { get; } = [];

    /// <param name="manejador">Recibe la petición y su cuerpo; devuelve código HTTP y contenido.</param>
    public ServidorHttpPrueba(Func<HttpListenerRequest, string, (int, string)> manejador, string? usuario = null, string? clave = null)
    {
        _manejador = manejador;
        _usuario = usuario;
        _clave = clave;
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
            var (codigo, contenido) = _usuario is not null && !DigestValido(contexto.Request)
                ? (401, "")
                : _manejador(contexto.Request, cuerpo);
            if (codigo == 401)
                contexto.Response.AddHeader("WWW-Authenticate", $"Digest realm=\"{Realm}\", qop=\"auth\", nonce=\"{Nonce}\", algorithm=MD5");
            else
                lock (Peticiones) Peticiones.Add($"{contexto.Request.HttpMethod} {contexto.Request.Url!.PathAndQuery} {cuerpo}");
            contexto.Response.StatusCode = codigo;
            byte[] bytes = Encoding.UTF8.GetBytes(contenido);
            await contexto.Response.OutputStream.WriteAsync(bytes);
            contexto.Response.Close();
        }
    }

    private bool DigestValido(HttpListenerRequest request)
    {
        string? cabecera = request.Headers["Authorization"];
        if (cabecera is null || !cabecera.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return false;
        var p = cabecera[7..].Split(',')
            .Select(x => x.Trim().Split('=', 2))
            .Where(x => x.Length == 2)
            .ToDictionary(x => x[0].Trim(), x => x[1].Trim('"'), StringComparer.OrdinalIgnoreCase);
        static string Md5(string s) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(s)));
        string ha1 = Md5($"{_usuario}:{Realm}:{_clave}");
        string ha2 = Md5($"{request.HttpMethod}:{p.GetValueOrDefault("uri")}");
        string esperada = Md5($"{ha1}:{Nonce}:{p.GetValueOrDefault("nc")}:{p.GetValueOrDefault("cnonce")}:{p.GetValueOrDefault("qop")}:{ha2}");
        return p.GetValueOrDefault("username") == _usuario && p.GetValueOrDefault("response") == esperada;
    }

    public void Dispose() => _listener.Close();
}
