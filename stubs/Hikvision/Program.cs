// Stand-in for a Hikvision access-control terminal as HikIsapiClient (PribeBex.Marcaje) calls it over ISAPI, JSON
// only (?format=json), behind HTTP Digest (MD5, qop=auth) with the user and password of its settings
// (Terminal:Usuario, Terminal:Contrasena): AccessControl/AcsEvent/capabilities, the AcsEvent search (major and minor
// filter, serial range, pages of at most Terminal:MaxResultados from searchResultPosition),
// AccessControl/UserInfo/capabilities, AccessControl/UserInfo/SetUp and Event/capabilities. Its memory is the data
// file Terminal:ArchivoDatos: the events it searches ("Eventos", each as the terminal lists it, read again on every
// search) and the employees registered through SetUp ("Empleados", written back). Request bodies are read as a
// terminal reads them, case-sensitive: keys spelt as the client's DTOs declare them (AcsEventCond, BeginSerialNo,
// UserInfo, EmployeeNo...); a body with other keys is refused (400, badJsonContent).
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
// Las respuestas salen con los nombres tal como se escriben aquí (ISAPI: AcsEvent con numOfMatches, InfoList...).
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();

var ajustes = app.Configuration.GetSection("Terminal");
string archivo = Path.Combine(app.Environment.ContentRootPath, ajustes["ArchivoDatos"]!);
int maxResultados = ajustes.GetValue<int>("MaxResultados");
int largoNombre = ajustes.GetValue<int>("LargoNombre");
const int LargoNumeroEmpleado = 32;
const string Realm = "Terminal ISAPI";
string nonce = Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(16));
var bloqueo = new object();
var indentado = new JsonSerializerOptions { WriteIndented = true };

app.Use(async (contexto, siguiente) =>
{
    if (!DigestValido(contexto.Request))
    {
        contexto.Response.StatusCode = StatusCodes.Status401Unauthorized;
        contexto.Response.Headers.WWWAuthenticate = $"Digest realm=\"{Realm}\", qop=\"auth\", nonce=\"{nonce}\", algorithm=MD5";
        return;
    }
    if (contexto.Request.Query["format"] != "json")
    {
        contexto.Response.StatusCode = StatusCodes.Status400BadRequest;
        return;
    }
    await siguiente();
});

app.MapGet("/ISAPI/AccessControl/AcsEvent/capabilities", () =>
{
    long ultimoSerial = Math.Max(1, Eventos().Select(e => (long)e["serialNo"]!).DefaultIfEmpty().Max());
    return Results.Json(new { AcsEvent = new { AcsEventCond = new Dictionary<string, object>
    {
        ["maxResults"] = Rango(1, maxResultados),
        ["major"] = Opciones("1,2,3,5"),
        ["minorEvent"] = Opciones("21,38,75"),
        ["beginSerialNo"] = Rango(1, ultimoSerial),
        ["endSerialNo"] = Rango(1, ultimoSerial),
    } } });
});

app.MapPost("/ISAPI/AccessControl/AcsEvent", async (HttpRequest request) =>
{
    if ((await Leer(request))?["AcsEventCond"] is not JsonObject condicion)
        return Estado(400, 6, "Invalid Content", "badJsonContent");
    int posicion = (int?)condicion["SearchResultPosition"] ?? 0;
    int maximo = Math.Min((int?)condicion["MaxResults"] ?? maxResultados, maxResultados);
    int major = (int?)condicion["Major"] ?? 0, minor = (int?)condicion["Minor"] ?? 0;
    long desde = (long?)condicion["BeginSerialNo"] ?? 0, hasta = (long?)condicion["EndSerialNo"] ?? long.MaxValue;
    // Major o minor 0: todos.
    var coinciden = Eventos()
        .Where(e => (major == 0 || (int)e["major"]! == major) && (minor == 0 || (int)e["minor"]! == minor))
        .Where(e => (long)e["serialNo"]! >= desde && (long)e["serialNo"]! <= hasta)
        .OrderBy(e => (long)e["serialNo"]!)
        .ToList();
    var pagina = coinciden.Skip(posicion).Take(maximo).ToList();
    return Results.Json(new { AcsEvent = new
    {
        searchID = (string?)condicion["SearchID"],
        responseStatusStrg = pagina.Count == 0 ? "NO MATCH" : posicion + pagina.Count < coinciden.Count ? "MORE" : "OK",
        numOfMatches = pagina.Count,
        totalMatches = coinciden.Count,
        InfoList = pagina,
    } });
});

app.MapGet("/ISAPI/AccessControl/UserInfo/capabilities", () => Results.Json(new { UserInfo = new Dictionary<string, object>
{
    ["supportFunction"] = Opciones("setUp"),
    ["employeeNo"] = Rango(1, LargoNumeroEmpleado),
    ["name"] = Rango(1, largoNombre),
} }));

// SetUp da de alta al empleado o, si su número ya está registrado, le cambia el nombre.
app.MapPut("/ISAPI/AccessControl/UserInfo/SetUp", async (HttpRequest request) =>
{
    var usuario = (await Leer(request))?["UserInfo"];
    string? numero = (string?)usuario?["EmployeeNo"], nombre = (string?)usuario?["Name"];
    if (string.IsNullOrEmpty(numero) || numero.Length > LargoNumeroEmpleado || nombre?.Length > largoNombre)
        return Estado(400, 6, "Invalid Content", "badJsonContent");
    lock (bloqueo)
    {
        var datos = JsonNode.Parse(File.ReadAllText(archivo))!;
        var empleados = datos["Empleados"]!.AsArray();
        if (empleados.FirstOrDefault(e => (string?)e!["employeeNo"] == numero) is JsonObject registrado)
            registrado["name"] = nombre;
        else
            empleados.Add(new JsonObject { ["employeeNo"] = numero, ["name"] = nombre });
        File.WriteAllText(archivo, datos.ToJsonString(indentado) + "\n");
    }
    return Estado(200, 1, "OK", "ok");
});

app.MapGet("/ISAPI/Event/capabilities", () => Results.Json(new { EventInfo = new { eventType = Opciones("AccessControllerEvent") } }));

app.Run();

List<JsonNode> Eventos()
{
    lock (bloqueo)
        return JsonNode.Parse(File.ReadAllText(archivo))!["Eventos"]!.AsArray().Select(e => e!).ToList();
}

// Digest de RFC 7616 con MD5 y qop=auth, el que piden estos terminales.
bool DigestValido(HttpRequest request)
{
    string cabecera = request.Headers.Authorization.ToString();
    if (!cabecera.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return false;
    var p = cabecera[7..].Split(',')
        .Select(x => x.Trim().Split('=', 2))
        .Where(x => x.Length == 2)
        .ToDictionary(x => x[0].Trim(), x => x[1].Trim('"'), StringComparer.OrdinalIgnoreCase);
    static string Md5(string s) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(s)));
    string ha1 = Md5($"{ajustes["Usuario"]}:{Realm}:{ajustes["Contrasena"]}");
    string ha2 = Md5($"{request.Method}:{p.GetValueOrDefault("uri")}");
    string esperada = Md5($"{ha1}:{nonce}:{p.GetValueOrDefault("nc")}:{p.GetValueOrDefault("cnonce")}:{p.GetValueOrDefault("qop")}:{ha2}");
    return p.GetValueOrDefault("username") == ajustes["Usuario"] && p.GetValueOrDefault("response") == esperada;
}

static async Task<JsonNode?> Leer(HttpRequest request)
{
    try { return await JsonNode.ParseAsync(request.Body); }
    catch (JsonException) { return null; }
}

static IResult Estado(int http, int codigo, string texto, string subCodigo) =>
    Results.Json(new { statusCode = codigo, statusString = texto, subStatusCode = subCodigo }, statusCode: http);

static Dictionary<string, object> Rango(long minimo, long maximo) => new() { ["@min"] = minimo, ["@max"] = maximo };

static Dictionary<string, object> Opciones(string opciones) => new() { ["@opt"] = opciones };
