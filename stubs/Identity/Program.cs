// Stand-in for the OpenID Connect / OAuth2 identity server that TorraNex trusts at ApiAuthority:Authority
// (JwtBearer, audience api.mivonex) and OpenIdConnect:Authority (cookie + OIDC sign-in), and that Swagger UI
// uses with client SyretroPocket. It serves discovery, JWKS, /connect/authorize (code flow with PKCE; signs
// in the configured user without a form), /connect/token (authorization_code, refresh_token, password,
// client_credentials), /connect/userinfo and /connect/endsession. Tokens are RS256 JWTs signed with an RSA
// key made at start (or kept in Identidad:ArchivoClave, outside git); codes and refresh tokens live in memory.
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;

// Issues and checks tokens for one configured user and the configured clients. The authorize
// endpoint stores a Concesion in codigos under a fresh code. The token endpoint authenticates the
// client and turns a code, refresh token, password or client-credentials request into a Concesion.
// EmitirTokens then signs the access token, and with openid an ID token, using the single key
// loaded or made at start. Refresh tokens are kept in refrescos and removed when used, so each
// works at most once. Userinfo checks its bearer token against the same issuer, audience and key.
var builder = WebApplication.CreateBuilder(args);
var cfg = builder.Configuration.GetSection("Identidad").Get<ConfiguracionIdentidad>() ?? new();
var autoridad = cfg.Authority;               // "iss" exactly as configured
var baseUrl = autoridad.TrimEnd('/');
const string Audiencia = "api.mivonex";
string[] alcancesIdentidad = ["openid", "profile", "email", "roles", "offline_access"];

// Swagger UI calls the token endpoint from the server's origin.
var origenes = cfg.Clientes.SelectMany(c => c.RedirectUris.Concat(c.PostLogoutRedirectUris))
    .Select(u => new Uri(u).GetLeftPart(UriPartial.Authority)).Distinct().ToArray();
builder.Services.AddCors(o => o.AddDefaultPolicy(p => p.WithOrigins(origenes).AllowAnyHeader().AllowAnyMethod()));

var app = builder.Build();
app.UseCors();

// Without Identidad:ArchivoClave a new key, and so a new kid, is made at each start, so tokens
// signed before a restart no longer validate.
var rsa = CargarClave(cfg.ArchivoClave);
var clave = new RsaSecurityKey(rsa);
clave.KeyId = Base64UrlEncoder.Encode(clave.ComputeJwkThumbprint());
var firma = new SigningCredentials(clave, SecurityAlgorithms.RsaSha256);
var jwt = new JsonWebTokenHandler();
var codigos = new ConcurrentDictionary<string, Concesion>();
var refrescos = new ConcurrentDictionary<string, Concesion>();

app.MapGet("/.well-known/openid-configuration", () => Results.Json(new Dictionary<string, object>
{
    ["issuer"] = autoridad,
    ["authorization_endpoint"] = baseUrl + "/connect/authorize",
    ["token_endpoint"] = baseUrl + "/connect/token",
    ["userinfo_endpoint"] = baseUrl + "/connect/userinfo",
    ["end_session_endpoint"] = baseUrl + "/connect/endsession",
    ["jwks_uri"] = baseUrl + "/.well-known/jwks",
    ["scopes_supported"] = cfg.Clientes.SelectMany(c => c.Scopes).Distinct(),
    ["response_types_supported"] = new[] { "code" },
    ["response_modes_supported"] = new[] { "query", "form_post" },
    ["grant_types_supported"] = new[] { "authorization_code", "refresh_token", "password", "client_credentials" },
    ["subject_types_supported"] = new[] { "public" },
    ["id_token_signing_alg_values_supported"] = new[] { "RS256" },
    ["token_endpoint_auth_methods_supported"] = new[] { "client_secret_basic", "client_secret_post", "none" },
    ["code_challenge_methods_supported"] = new[] { "S256", "plain" },
    ["claims_supported"] = new[] { "sub", "name", "email", "email_verified", "role", "roles" },
}));

var publica = rsa.ExportParameters(false);
app.MapGet("/.well-known/jwks", () => Results.Json(new
{
    keys = new[] { new { kty = "RSA", use = "sig", alg = "RS256", kid = clave.KeyId,
        n = Base64UrlEncoder.Encode(publica.Modulus), e = Base64UrlEncoder.Encode(publica.Exponent) } }
}));

app.MapMethods("/connect/authorize", ["GET", "POST"], async (HttpRequest req) =>
{
    var q = await Leer(req);
    var redirect = q.GetValueOrDefault("redirect_uri") ?? "";
    var cliente = cfg.Clientes.FirstOrDefault(c => c.ClientId == q.GetValueOrDefault("client_id"));
    if (cliente is null || !cliente.RedirectUris.Contains(redirect))
        return Results.BadRequest("client_id o redirect_uri no registrados");

    var metodo = q.GetValueOrDefault("code_challenge_method") ?? "plain";
    var respuesta = new Dictionary<string, string?> { ["state"] = q.GetValueOrDefault("state") };
    if (q.GetValueOrDefault("response_type") != "code") respuesta["error"] = "unsupported_response_type";
    else if (!Alcances(cliente, q.GetValueOrDefault("scope"), out var alcances)) respuesta["error"] = "invalid_scope";
    else if (metodo is not ("S256" or "plain")) respuesta["error"] = "invalid_request";
    else
    {
        // No form: the configured user signs in afresh on every request, so prompt=login is met as well.
        var codigo = NuevoSecreto();
        codigos[codigo] = new Concesion(cliente.ClientId, true, alcances, q.GetValueOrDefault("nonce"), redirect,
            q.GetValueOrDefault("code_challenge"), metodo, DateTime.UtcNow.AddMinutes(5), DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        respuesta["code"] = codigo;
    }
    if (q.GetValueOrDefault("response_mode") != "form_post")
        return Results.Redirect(QueryHelpers.AddQueryString(redirect, respuesta.Where(p => p.Value is not null)));

    var campos = string.Concat(respuesta.Where(p => p.Value is not null).Select(p =>
        $"<input type=\"hidden\" name=\"{p.Key}\" value=\"{WebUtility.HtmlEncode(p.Value)}\"/>"));
    return Results.Content($"<!DOCTYPE html><html><body onload=\"document.forms[0].submit()\"><form method=\"post\" " +
        $"action=\"{WebUtility.HtmlEncode(redirect)}\">{campos}<noscript><button>Continuar</button></noscript></form></body></html>",
        "text/html; charset=utf-8");
});

app.MapPost("/connect/token", async (HttpRequest req) =>
{
    var q = await Leer(req);
    var cliente = AutenticarCliente(req, q);
    if (cliente is null) return Error("invalid_client", 401);
    Concesion? c;
    string[] alcances;
    switch (q.GetValueOrDefault("grant_type"))
    {
        case "authorization_code":
            if (!codigos.TryRemove(q.GetValueOrDefault("code") ?? "", out c) || c.Vence < DateTime.UtcNow
                || c.ClientId != cliente.ClientId || c.RedirectUri != q.GetValueOrDefault("redirect_uri")
                || !PkceValido(c, q.GetValueOrDefault("code_verifier")))
                return Error("invalid_grant");
            break;
        case "refresh_token":
            var rt = q.GetValueOrDefault("refresh_token") ?? "";
            if (!refrescos.TryGetValue(rt, out c) || c.ClientId != cliente.ClientId || !refrescos.TryRemove(rt, out _)
                || c.Vence < DateTime.UtcNow)
                return Error("invalid_grant");
            break;
        case "password":
            // Only the single configured user exists here, so any other username, or a wrong
            // password, gets invalid_grant.
            if (!string.Equals(q.GetValueOrDefault("username"), cfg.Usuario.Email, StringComparison.OrdinalIgnoreCase)
                || q.GetValueOrDefault("password") != cfg.Usuario.Password)
                return Error("invalid_grant");
            if (!Alcances(cliente, q.GetValueOrDefault("scope"), out alcances)) return Error("invalid_scope");
            c = new Concesion(cliente.ClientId, true, alcances, null, null, null, null, default, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            break;
        case "client_credentials":
            if (string.IsNullOrEmpty(cliente.ClientSecret)) return Error("unauthorized_client");
            // Without a scope the client gets its API scopes; user scopes make no sense without a user.
            var pedido = q.GetValueOrDefault("scope") ?? string.Join(' ', cliente.Scopes.Except(alcancesIdentidad));
            if (!Alcances(cliente, pedido, out alcances) || alcances.Any(alcancesIdentidad.Contains))
                return Error("invalid_scope");
            c = new Concesion(cliente.ClientId, false, alcances, null, null, null, null, default, 0);
            break;
        default:
            return Error("unsupported_grant_type");
    }
    return Results.Json(EmitirTokens(c, cliente));
});

app.MapMethods("/connect/userinfo", ["GET", "POST"], async (HttpRequest req, HttpResponse res) =>
{
    var h = req.Headers.Authorization.ToString();
    var v = h.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)
        ? await jwt.ValidateTokenAsync(h[7..].Trim(), new TokenValidationParameters
            { ValidIssuer = autoridad, ValidAudience = Audiencia, IssuerSigningKey = clave })
        : null;
    // Only tokens whose sub is the configured user's pass. Client-credentials tokens carry the
    // client id as sub, so they get 401 here.
    if (v is not { IsValid: true } || !v.Claims.TryGetValue("sub", out var sub) || sub as string != cfg.Usuario.Sub)
    {
        res.Headers.WWWAuthenticate = "Bearer error=\"invalid_token\"";
        return Results.StatusCode(401);
    }
    var u = cfg.Usuario;
    return Results.Json(new { sub = u.Sub, name = u.Name, email = u.Email, email_verified = true, roles = u.Roles });
});

app.MapMethods("/connect/endsession", ["GET", "POST"], async (HttpRequest req) =>
{
    var q = await Leer(req);
    var destino = q.GetValueOrDefault("post_logout_redirect_uri");
    if (destino is null || !cfg.Clientes.Any(c => c.PostLogoutRedirectUris.Contains(destino)))
        return Results.Text("Sesión cerrada.");
    var estado = q.GetValueOrDefault("state");
    return Results.Redirect(estado is null ? destino : QueryHelpers.AddQueryString(destino, "state", estado));
});

app.Run();

Dictionary<string, object> EmitirTokens(Concesion c, ClienteConfigurado cliente)
{
    var u = cfg.Usuario;
    var claims = new Dictionary<string, object>
    {
        ["sub"] = c.ConUsuario ? u.Sub : cliente.ClientId, ["client_id"] = cliente.ClientId,
        ["scope"] = c.Alcances, ["jti"] = NuevoSecreto(),
    };
    if (c.ConUsuario)
    {
        claims["auth_time"] = c.AuthTime;
        claims["email"] = u.Email;
        claims["name"] = u.Name;
        if (u.Roles.Length > 0) claims["role"] = u.Roles;
    }
    var accessToken = Firmar(claims, Audiencia, "at+jwt");
    var r = new Dictionary<string, object>
    {
        ["access_token"] = accessToken, ["token_type"] = "Bearer",
        ["expires_in"] = cfg.MinutosAccessToken * 60, ["scope"] = string.Join(' ', c.Alcances),
    };
    if (c.ConUsuario && c.Alcances.Contains("openid"))
    {
        var id = new Dictionary<string, object>
        {
            ["sub"] = u.Sub, ["auth_time"] = c.AuthTime, ["name"] = u.Name, ["email"] = u.Email, ["roles"] = u.Roles,
            ["at_hash"] = Base64UrlEncoder.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(accessToken))[..16]),
        };
        if (c.Nonce is not null) id["nonce"] = c.Nonce;
        r["id_token"] = Firmar(id, cliente.ClientId, null);
    }
    if (c.ConUsuario && c.Alcances.Contains("offline_access"))
    {
        var rt = NuevoSecreto();
        // The nonce belongs to the first sign-in only; refreshed ID tokens carry none.
        refrescos[rt] = c with { Nonce = null, Vence = DateTime.UtcNow.AddDays(cfg.DiasRefreshToken) };
        r["refresh_token"] = rt;
    }
    return r;
}

string Firmar(Dictionary<string, object> claims, string audiencia, string? tipo) => jwt.CreateToken(new SecurityTokenDescriptor
{
    Issuer = autoridad, Audience = audiencia, Claims = claims, TokenType = tipo, SigningCredentials = firma,
    IssuedAt = DateTime.UtcNow, NotBefore = DateTime.UtcNow, Expires = DateTime.UtcNow.AddMinutes(cfg.MinutosAccessToken),
});

ClienteConfigurado? AutenticarCliente(HttpRequest req, Dictionary<string, string?> q)
{
    string? id = q.GetValueOrDefault("client_id"), secreto = q.GetValueOrDefault("client_secret");
    var h = req.Headers.Authorization.ToString();
    if (h.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
    {
        try
        {
            var par = Encoding.UTF8.GetString(Convert.FromBase64String(h[6..].Trim())).Split(':', 2);
            id = Uri.UnescapeDataString(par[0]);
            secreto = par.Length > 1 ? Uri.UnescapeDataString(par[1]) : null;
        }
        catch (FormatException) { return null; }
    }
    var cliente = cfg.Clientes.FirstOrDefault(c => c.ClientId == id);
    if (cliente is null || string.IsNullOrEmpty(cliente.ClientSecret)) return cliente; // public client: PKCE only
    return secreto is not null && CryptographicOperations.FixedTimeEquals(
        Encoding.UTF8.GetBytes(secreto), Encoding.UTF8.GetBytes(cliente.ClientSecret)) ? cliente : null;
}

static bool Alcances(ClienteConfigurado cliente, string? pedido, out string[] alcances)
{
    alcances = string.IsNullOrWhiteSpace(pedido) ? cliente.Scopes
        : pedido.Split(' ', StringSplitOptions.RemoveEmptyEntries).Distinct().ToArray();
    return alcances.All(cliente.Scopes.Contains);
}

static bool PkceValido(Concesion c, string? verificador) => c.Desafio is null || verificador is not null &&
    c.Desafio == (c.Metodo == "S256" ? Base64UrlEncoder.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(verificador))) : verificador);

static async Task<Dictionary<string, string?>> Leer(HttpRequest req)
{
    var d = req.Query.ToDictionary(p => p.Key, p => (string?)p.Value.ToString());
    if (req.HasFormContentType)
        foreach (var p in await req.ReadFormAsync()) d[p.Key] = p.Value.ToString();
    return d;
}

static string NuevoSecreto() => Base64UrlEncoder.Encode(RandomNumberGenerator.GetBytes(32));

static IResult Error(string error, int estado = 400) => Results.Json(new { error }, statusCode: estado);

static RSA CargarClave(string? archivo)
{
    var rsa = RSA.Create(2048);
    if (string.IsNullOrEmpty(archivo)) return rsa;
    if (File.Exists(archivo)) rsa.ImportFromPem(File.ReadAllText(archivo));
    else
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(archivo))!);
        File.WriteAllText(archivo, rsa.ExportPkcs8PrivateKeyPem());
        if (!OperatingSystem.IsWindows()) File.SetUnixFileMode(archivo, UnixFileMode.UserRead | UnixFileMode.UserWrite);
    }
    return rsa;
}

record Concesion(string ClientId, bool ConUsuario, string[] Alcances, string? Nonce, string? RedirectUri,
    string? Desafio, string? Metodo, DateTime Vence, long AuthTime);

class ConfiguracionIdentidad
{
    public string Authority { get; set; } = "https://localhost:5001";
    public string? ArchivoClave { get; set; }
    public int MinutosAccessToken { get; set; } = 60;
    public int DiasRefreshToken { get; set; } = 30;
    public UsuarioConfigurado Usuario { get; set; } = new();
    public List<ClienteConfigurado> Clientes { get; set; } = [];
}

class UsuarioConfigurado
{
    public string Sub { get; set; } = "1";
    public string Email { get; set; } = "usuario@torranex.local";
    public string Name { get; set; } = "Usuario TorraNex";
    public string Password { get; set; } = "";
    public string[] Roles { get; set; } = [];
}

class ClienteConfigurado
{
    public string ClientId { get; set; } = "";
    public string? ClientSecret { get; set; }
    public string[] RedirectUris { get; set; } = [];
    public string[] PostLogoutRedirectUris { get; set; } = [];
    public string[] Scopes { get; set; } = [];
}
