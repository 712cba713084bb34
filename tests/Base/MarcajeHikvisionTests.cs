using System.Net;
using System.Text.Json;
using PribeBex.Marcaje.Proveedores.Hikvision.Isapi;

namespace Backend.Tests.Base;

/// <summary>
/// J36/J37: cliente ISAPI contra un terminal simulado que exige HTTP Digest.
/// </summary>
public class MarcajeHikvisionTests
{
    private const string CapAcsEvent = """
        {"AcsEvent":{"AcsEventCond":{"maxResults":{"@min":1,"@max":2},"major":{"@opt":"5,2,3"},"minorEvent":{"@opt":"38,75"},
         "beginSerialNo":{"@min":1,"@max":3},"endSerialNo":{"@min":1,"@max":3}}}}
        """;

    private static readonly (long Serial, string Empleado, string Hora)[] Eventos =
        [(1, "123", "2024-05-10T08:00:00Z"), (2, "124", "2024-05-10T08:05:00Z"), (3, "123", "2024-05-10T17:00:00Z")];

    /// <summary>
    /// Simula el terminal: capacidades y búsqueda paginada de eventos desde beginSerialNo.
    /// </summary>
    private static (int, string) Terminal(HttpListenerRequest request, string cuerpo)
    {
        string ruta = request.Url!.AbsolutePath;
        if (request.QueryString["format"] != "json") return (400, "");
        switch (request.HttpMethod, ruta)
        {
            case ("GET", "/ISAPI/AccessControl/AcsEvent/capabilities"):
                return (200, CapAcsEvent);
            case ("POST", "/ISAPI/AccessControl/AcsEvent"):
                var cond = JsonDocument.Parse(cuerpo).RootElement.EnumerateObject().First().Value;
                long desde = cond.EnumerateObject().First(p => p.Name.Equals("beginSerialNo", StringComparison.OrdinalIgnoreCase)).Value.GetInt64();
                var pagina = Eventos.Where(e => e.Serial >= desde).Take(2)
                    .Select(e => new { major = 5, minor = 75, time = e.Hora, employeeNoString = e.Empleado, serialNo = e.Serial }).ToList();
                return (200, JsonSerializer.Serialize(new { AcsEvent = new { searchID = "Syretro", numOfMatches = pagina.Count, totalMatches = 3, InfoList = pagina } }));
            case ("GET", "/ISAPI/AccessControl/UserInfo/capabilities"):
                return (200, """{"UserInfo":{"supportFunction":{"@opt":"setUp,search,modify,delete"},"employeeNo":{"@max":32},"name":{"@max":10},"maxRecordNum":100}}""");
            case ("PUT", "/ISAPI/AccessControl/UserInfo/SetUp"):
                return (200, """{"statusCode":1,"statusString":"OK","subStatusCode":"ok"}""");
            default:
                return (404, "");
        }
    }

    [Fact]
    public async Task Lee_todos_los_marcajes_paginando_por_serial_con_autenticacion_digest()
    {
        using var terminal = new ServidorHttpPrueba(Terminal, "admin", "Clave.123");
        var cliente = new HikIsapiClient(terminal.Url, "admin", "Clave.123", -4);

        var eventos = await cliente.LeerMarcaje();

        Assert.Equal([(1L, "123"), (2L, "124"), (3L, "123")], eventos!.Select(e => (e.Id, e.EmpleadoId)));
        Assert.Equal(DateTime.Parse("2024-05-10T08:00:00Z").AddHours(-4), eventos[0].Fecha);
        // Tres páginas: desde 1, desde 3 (tras el serial 2) y desde 4, que ya viene vacía.
        Assert.Equal(3, terminal.Peticiones.Count(p => p.StartsWith("POST")));
    }

    [Fact]
    public async Task Registra_empleado_con_nombre_recortado_y_sin_clave_correcta_no_lee_nada()
    {
        using var terminal = new ServidorHttpPrueba(Terminal, "admin", "Clave.123");

        Assert.Equal("77", await new HikIsapiClient(terminal.Url, "admin", "Clave.123", 0).RegistrarEmpleado("77", "Maria Fernanda Perez"));
        Assert.Contains("\"MARIA FERN\"", terminal.Peticiones.Single(p => p.StartsWith("PUT")));

        Assert.Null(await new HikIsapiClient(terminal.Url, "admin", "otra", 0).LeerMarcaje());
    }
}
