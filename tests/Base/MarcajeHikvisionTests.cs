/*
 * Reads clock punches through the ISAPI client from a terminal process that uses HTTP Digest. The
 * terminal serves the JSON data file written by the constructor. The punches that are read are
 * then saved as detail rows under a new reading header. A second test registers an employee on the
 * terminal and checks that wrong credentials give null.
 */
using System.Text.Json.Nodes;
using Backend.Tests.Modelos;
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.BO.Nomina;
using PribeBex.DataContext.Mivonex;
using PribeBex.DataContext.Mivonex.EntitiesNbe;
using PribeBex.Marcaje.Proveedores.Hikvision.Isapi;

namespace Backend.Tests.Base;

/// <summary>
/// Cliente ISAPI contra el terminal de stubs/Hikvision, que exige HTTP Digest, con un archivo de datos propio.
/// </summary>
public sealed class MarcajeHikvisionTests : IDisposable
{
    /// <summary>
    /// xUnit creates one instance per test, so each test gets its own temporary data file, which
    /// Dispose deletes.
    /// </summary>
    private readonly string _datos = Path.GetTempFileName();

    public MarcajeHikvisionTests() => File.WriteAllText(_datos, """
        {"Empleados":[],"Eventos":[
          {"serialNo":1,"major":5,"minor":75,"time":"2024-05-10T08:00:00Z","employeeNoString":"123"},
          {"serialNo":2,"major":5,"minor":75,"time":"2024-05-10T08:05:00Z","employeeNoString":"124"},
          {"serialNo":3,"major":5,"minor":75,"time":"2024-05-10T17:00:00Z","employeeNoString":"123"}]}
        """);

    public void Dispose() => File.Delete(_datos);

    // Páginas de dos eventos: tres marcajes se leen en dos páginas más una vacía.
    private Task<StandIn> Terminal() => StandIn.Arrancar("Hikvision",
        "--Terminal:ArchivoDatos=" + _datos, "--Terminal:Usuario=admin", "--Terminal:Contrasena=Clave.123",
        "--Terminal:MaxResultados=2", "--Terminal:LargoNombre=10");

    [Fact]
    public async Task Lee_todos_los_marcajes_paginando_por_serial_con_autenticacion_digest_y_los_guarda()
    {
        using var terminal = await Terminal();
        // The last argument is an hour offset applied to event times; it shifts 08:00Z by −4
        // hours.
        var cliente = new HikIsapiClient(terminal.Url, "admin", "Clave.123", -4);

        var eventos = await cliente.LeerMarcaje();

        Assert.Equal([(1L, "123"), (2L, "124"), (3L, "123")], eventos!.Select(e => (e.Id, e.EmpleadoId)));
        Assert.Equal(DateTime.Parse("2024-05-10T08:00:00Z").AddHours(-4), eventos[0].Fecha);

        await using var nbe = new MivonexNbeContextFactory().GetContextDesdeCadenaAdo(BaseDatosPrueba.CadenaConexion);
        // The header row must be saved first so that IdLectura exists for the details.
        var lectura = new NbeLecturasDispositivosReloj { IdEstacion = "PRUEBAS", IdUsuario = "ADMIN", Fecha = DateTime.Now, SerialDispositivo = BaseDatosPrueba.Codigo("T") };
        nbe.Add(lectura);
        await nbe.SaveChangesAsync();
        Assert.True(await MarcajesFactory.GuardarMarcajeDetalles(nbe, lectura.IdLectura, eventos));
        var guardados = await nbe.NbeLecturasDispositivosRelojDetalle.AsNoTracking().Where(d => d.IdLectura == lectura.IdLectura).OrderBy(d => d.Serial).ToListAsync();
        // The employee number text becomes CodigoNumero, so "123" is stored as 123.
        Assert.Equal([(1L, 123, eventos[0].Fecha), (2L, 124, eventos[1].Fecha), (3L, 123, eventos[2].Fecha)],
            guardados.Select(d => (d.Serial!.Value, d.CodigoNumero!.Value, d.Hora)));
    }

    [Fact]
    public async Task Registra_empleado_con_nombre_recortado_y_sin_clave_correcta_no_lee_nada()
    {
        using var terminal = await Terminal();

        Assert.Equal("77", await new HikIsapiClient(terminal.Url, "admin", "Clave.123", 0).RegistrarEmpleado("77", "Maria Fernanda Perez"));
        var empleado = Assert.Single(JsonNode.Parse(File.ReadAllText(_datos))!["Empleados"]!.AsArray())!;
        // The name is stored upper-cased and cut to LargoNombre, 10 characters: "Maria Fernanda
        // Perez" becomes "MARIA FERN".
        Assert.Equal(("77", "MARIA FERN"), ((string?)empleado["employeeNo"], (string?)empleado["name"]));

        // A wrong password makes LeerMarcaje return null instead of throwing.
        Assert.Null(await new HikIsapiClient(terminal.Url, "admin", "otra", 0).LeerMarcaje());
    }
}
