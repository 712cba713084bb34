using System.Net;
using System.Text.Json;
using PribeBex.Base.Log;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Serializers.Json;

namespace PribeBex.Base.WebApi;

/// <summary>
/// Cliente asíncrono de APIs REST sobre RestSharp. Con usuario y contraseña responde al reto del
/// servidor con Digest o Basic (los equipos Hikvision usan Digest); con AccessToken envía Bearer.
/// Cada llamada crea un RestClient nuevo sobre ApiBaseUrl; las subclases lo ajustan en
/// <see cref="PostConfigurarNuevoRestClient"/>.
/// </summary>
public class WebApiClientAsincrono
{
    /// <summary>
    /// URL base a la que se suman los recursos de cada llamada; debe terminar en "/".
    /// </summary>
    public string ApiBaseUrl { get; set; }

    public string? NombreUsuario { get; set; }

    public string? Contrasena { get; set; }

    /// <summary>
    /// Registra el contenido de cada respuesta.
    /// </summary>
    public bool DumpearContenido { get; set; }

    /// <summary>
    /// Registra cada petición y su código de respuesta.
    /// </summary>
    public bool Depurar { get; set; }

    public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(100);

    #region Tokens
    /// <summary>
    /// Nombre del servicio con el que se guardan sus tokens.
    /// </summary>
    public string? NombreServicio { get; set; }

    public bool UtilizaTokens { get; set; }

    public string? UserId { get; set; }

    public string? AccessToken { get; set; }

    public string? RefreshToken { get; set; }

    public string? TituloCuenta { get; set; }
    #endregion

    public WebApiClientAsincrono(Uri rutaServer, string? nombreUsuario = null, string? contrasena = null)
    {
        ApiBaseUrl = rutaServer.ToString();
        NombreUsuario = nombreUsuario;
        Contrasena = contrasena;
    }

    /// <summary>
    /// Crea el RestClient de una llamada con las credenciales y el tiempo de espera.
    /// </summary>
    protected virtual RestClient NuevoRestClient(bool autenticar)
    {
        var opciones = new RestClientOptions(ApiBaseUrl)
        {
            Timeout = Timeout,
        };
        if (autenticar)
        {
            if (!string.IsNullOrEmpty(AccessToken))
            {
                opciones.Authenticator = new JwtAuthenticator(AccessToken);
            }
            else if (!string.IsNullOrEmpty(NombreUsuario))
            {
                // HttpClientHandler answers the server's challenge: Digest or Basic.
                opciones.Credentials = new NetworkCredential(NombreUsuario, Contrasena);
            }
        }
        // Los cuerpos salen con los nombres que declaran los DTO (p. ej. ISAPI: AcsEventCond, UserInfo), no en
        // camelCase; las respuestas se leen sin distinguir mayúsculas.
        var restClient = new RestClient(opciones, configureSerialization: s =>
            s.UseSystemTextJson(new JsonSerializerOptions(JsonSerializerDefaults.Web) { PropertyNamingPolicy = null }));
        PostConfigurarNuevoRestClient(restClient);
        return restClient;
    }

    /// <summary>
    /// Punto para que las subclases agreguen parámetros o cabeceras por defecto.
    /// </summary>
    protected virtual void PostConfigurarNuevoRestClient(RestClient restClient)
    {
        restClient.AddDefaultHeader("Accept", "application/json");
    }

    /// <summary>
    /// GET del recurso; null si falla o no hay contenido.
    /// </summary>
    /// <param name="autenticar">Envía las credenciales del cliente.</param>
    public async Task<T?> Get<T>(string recurso, bool autenticar = true, CancellationToken cancellationToken = default)
    {
        var request = new RestRequest(recurso, Method.Get);
        return await Ejecutar<T>(request, autenticar, cancellationToken);
    }

    /// <summary>
    /// POST con el cuerpo en JSON; null si falla.
    /// </summary>
    public async Task<TResponse?> Post<TResponse, TBody>(string recurso, TBody body, CancellationToken cancellationToken = default)
        where TBody : class
    {
        var request = new RestRequest(recurso, Method.Post).AddJsonBody(body);
        return await Ejecutar<TResponse>(request, true, cancellationToken);
    }

    /// <summary>
    /// PUT con el cuerpo en JSON; null si falla.
    /// </summary>
    public async Task<TResponse?> Put<TResponse, TBody>(string recurso, TBody body, CancellationToken cancellationToken = default)
        where TBody : class
    {
        var request = new RestRequest(recurso, Method.Put).AddJsonBody(body);
        return await Ejecutar<TResponse>(request, true, cancellationToken);
    }

    private async Task<T?> Ejecutar<T>(RestRequest request, bool autenticar, CancellationToken cancellationToken)
    {
        using var restClient = NuevoRestClient(autenticar);
        try
        {
            if (Depurar)
            {
                LogHandler.LogInfo($"{request.Method} {restClient.BuildUri(request)}");
            }
            var response = await restClient.ExecuteAsync<T>(request, cancellationToken);
            if (Depurar)
            {
                LogHandler.LogInfo($"{request.Method} {request.Resource}: {(int)response.StatusCode} {response.StatusCode}");
            }
            if (DumpearContenido)
            {
                LogHandler.LogInfo($"Contenido {request.Resource}: {response.Content}");
            }
            if (!response.IsSuccessful)
            {
                LogHandler.LogWarning($"Error en {request.Method} {request.Resource}: {(int)response.StatusCode} {response.ErrorMessage}");
                return default;
            }
            return response.Data;
        }
        catch (Exception ex)
        {
            LogHandler.LogError($"Error en {request.Method} {request.Resource}", ex);
            return default;
        }
    }
}
