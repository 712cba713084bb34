/*
 * These tests run the server's real Program through the shared collection fixture `f`. Each test
 * builds its own client, either bare with `f.CrearCliente` or already holding a bearer token with
 * `f.ClienteConToken`, and checks status codes, headers and JSON fields. The sign-in test crosses
 * two hosts: the app's `/Account/Login` redirects to `f.Identidad`, and the result goes back to
 * the app's callback. That result is either a redirect or a form_post page, which `Formulario`
 * turns into a POST.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace Backend.Tests.Server;

/// <summary>
/// La raíz, el inicio de sesión, Swagger, ServerInfo, CompaniasSedes y el 401 de JwtBearer, por el servidor real (su Program) con los stand-ins.
/// </summary>
[Collection(ServidorColeccion.Nombre)]
public class ServidorTests(ServidorFixture f)
{
    [Fact]
    public async Task LaRaizDevuelveElShellYSusArchivosWebAssembly()
    {
        var cliente = f.CrearCliente();

        using var respuesta = await cliente.GetAsync("/");
        var html = await respuesta.Content.ReadAsStringAsync();

        Assert.Equal(HttpStatusCode.OK, respuesta.StatusCode);
        Assert.Equal("text/html", respuesta.Content.Headers.ContentType?.MediaType);
        // El componente Routes del cliente se monta en WebAssembly (sin prerender).
        Assert.Contains("TorraNex.Client.Routes", html);
        // The script file name is read from the returned HTML rather than hard-coded, because it
        // may carry a suffix after `blazor.web`. Group 1 is the relative path without the leading
        // slash, and an empty string means no match.
        var script = Regex.Match(html, "src=\"(_framework/blazor\\.web[^\"]*\\.js)\"").Groups[1].Value;
        Assert.NotEmpty(script);

        // The path is prefixed with "/" so that it resolves from the site root.
        using var blazor = await cliente.GetAsync("/" + script);
        Assert.Equal(HttpStatusCode.OK, blazor.StatusCode);
        using var mud = await cliente.GetAsync("/_content/MudBlazor/MudBlazor.min.js");
        Assert.Equal(HttpStatusCode.OK, mud.StatusCode);
    }

    [Fact]
    public async Task InicioDeSesionPorOpenIdConnectDejaLaCookieQueAutoriza()
    {
        var cliente = f.CrearCliente();

        using var login = await cliente.GetAsync("/Account/Login?returnUrl=/");
        Assert.Equal(HttpStatusCode.Redirect, login.StatusCode);
        // Only the absolute URI's prefix is checked, so the query string that the app builds
        // (client id, state, nonce) may change freely.
        var autorizar = login.Headers.Location!;
        Assert.StartsWith(f.Autoridad + "/connect/authorize", autorizar.AbsoluteUri);

        // El servidor de identidad inicia la sesión del usuario configurado y devuelve el código (form_post o query).
        using var codigo = await f.Identidad.GetAsync(autorizar);
        // A redirect means the code came back in the query string. Otherwise the body is a
        // form_post page. Arguments run left to right, so `Formulario` fills `campos` before
        // `FormUrlEncodedContent` reads it.
        using var callback = codigo.StatusCode == HttpStatusCode.Redirect
            ? await cliente.GetAsync(codigo.Headers.Location)
            : await cliente.PostAsync(Formulario(await codigo.Content.ReadAsStringAsync(), out var campos), new FormUrlEncodedContent(campos));

        Assert.Equal(HttpStatusCode.Redirect, callback.StatusCode);
        Assert.Equal("/", callback.Headers.Location!.OriginalString);
        Assert.Contains(callback.Headers.GetValues("Set-Cookie"), c => c.StartsWith(".AspNetCore.Cookies"));

        // La cookie basta en las acciones con [Authorize(AuthenticationSchemes = "Bearer")] (política por defecto Cookies+Bearer).
        using var conCookie = await cliente.PostAsJsonAsync("/api/buscarincremental/ItemsUnidades", new { terminoBusqueda = "" });
        // The response body is passed as the failure message, so a failed run shows the server's
        // error text.
        Assert.True(conCookie.StatusCode == HttpStatusCode.OK, await conCookie.Content.ReadAsStringAsync());
        Assert.True((await conCookie.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("respuestaOk").GetBoolean());
    }

    [Fact]
    public async Task ServerInfoDelUsuarioSembrado()
    {
        // `ClienteConToken` is awaited because it gets the token from the identity server before
        // it returns the client.
        var cliente = await f.ClienteConToken();

        using var respuesta = await cliente.PostAsJsonAsync("/api/environment/ServerInfo", new { Contenido = "Pruebas" });
        Assert.True(respuesta.StatusCode == HttpStatusCode.OK, await respuesta.Content.ReadAsStringAsync());
        var json = await respuesta.Content.ReadFromJsonAsync<JsonElement>();

        Assert.True(json.GetProperty("respuestaOk").GetBoolean(), json.ToString());
        var contenido = json.GetProperty("contenido");
        Assert.True(contenido.GetProperty("cargadoOk").GetBoolean());
        Assert.Equal("Pruebas", contenido.GetProperty("modulo").GetString());
        // El correo del token lleva al usuario sembrado de Sec.Usuarios, no al invitado.
        var usuario = contenido.GetProperty("usuarioLogueado");
        Assert.True(usuario.GetProperty("autenticado").GetBoolean());
        // `ServidorFixture.Usuario` is the same value used to sign in, so this ties the token's
        // user to the seeded record.
        Assert.Equal(ServidorFixture.Usuario, usuario.GetProperty("email").GetString());
    }

    [Fact]
    public async Task CompaniasSedesDelUsuarioSembrado()
    {
        var cliente = await f.ClienteConToken();

        using var respuesta = await cliente.GetAsync("/api/environment/CompaniasSedes");
        Assert.True(respuesta.StatusCode == HttpStatusCode.OK, await respuesta.Content.ReadAsStringAsync());
        var json = await respuesta.Content.ReadFromJsonAsync<JsonElement>();

        Assert.True(json.GetProperty("respuestaOk").GetBoolean(), json.ToString());
        // This only asserts that the list is non-empty. It depends on the seeded user having at
        // least one company or site.
        Assert.NotEmpty(json.GetProperty("contenido").EnumerateArray());
    }

    [Fact]
    public async Task SwaggerEnDesarrolloPideElTokenOAuth2DelServidorDeIdentidad()
    {
        using var respuesta = await f.CrearCliente().GetAsync("/swagger/v1/swagger.json");
        var json = await respuesta.Content.ReadFromJsonAsync<JsonElement>();

        Assert.Equal(HttpStatusCode.OK, respuesta.StatusCode);
        // The token URL must be the fixture's authority plus `/connect/token`. A different
        // configured authority breaks this equality.
        Assert.Equal(f.Autoridad + "/connect/token", json.GetProperty("components").GetProperty("securitySchemes")
            .GetProperty("oauth2").GetProperty("flows").GetProperty("authorizationCode").GetProperty("tokenUrl").GetString());
        // Sin el requisito de seguridad, Swagger UI no manda el token en las llamadas.
        Assert.True(json.GetProperty("security")[0].TryGetProperty("oauth2", out _));
    }

    [Fact]
    public async Task SinTokenLaPoliticaUsuarioResponde401ConCuerpoJson()
    {
        var cliente = f.CrearCliente();

        using var respuesta = await cliente.GetAsync("/api/environment/CompaniasSedes");

        Assert.Equal(HttpStatusCode.Unauthorized, respuesta.StatusCode);
        Assert.Equal("application/json", respuesta.Content.Headers.ContentType?.MediaType);
        var json = await respuesta.Content.ReadFromJsonAsync<JsonElement>();
        Assert.Equal("No autorizado.", json.GetProperty("contenido").GetString());
    }

    [Fact]
    public async Task UnTokenAjenoResponde401()
    {
        var cliente = f.CrearCliente();
        // This fixed value was not issued by the fixture's identity server. It is expected to give
        // the same 401 as sending no header at all.
        cliente.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", "eyJhbGciOiJub25lIn0.e30.");

        using var respuesta = await cliente.GetAsync("/api/environment/CompaniasSedes");

        Assert.Equal(HttpStatusCode.Unauthorized, respuesta.StatusCode);
    }


    /// <summary>Acción y campos ocultos del formulario form_post que devuelve el servidor de identidad.</summary>
    private static string Formulario(string html, out Dictionary<string, string> campos)
    {
        // The pattern only matches hidden inputs whose attributes appear in the exact order type,
        // name, value. `ToDictionary` throws if two inputs share a name. Values are HTML-decoded
        // because the page escapes them.
        campos = Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // Only the first `action` attribute in the page is used. If there is none, the result is
        // an empty string.
        return WebUtility.HtmlDecode(Regex.Match(html, "action=\"([^\"]+)\"").Groups[1].Value);
    }
}
