using System.Diagnostics;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Backend.Tests.Base;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Npgsql;
using PribeBex.DataContext.Mivonex;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace Backend.Tests.Server;

/// <summary>
/// El servidor TorraNex en proceso (WebApplicationFactory sobre su Program) con los stand-ins reales: el certificado de
/// stubs/certs, el servidor de identidad de stubs/Identity y la api de quitar el fondo de stubs/QuitarFondo (procesos) y
/// una base de datos preparada por stubs/db. Stand-ins y base de datos son propios de cada corrida (puerto libre, nombre
/// con el id del proceso), así que ni otras pruebas ni otra corrida a la vez cambian lo que el usuario sembrado ve.
/// </summary>
public sealed class ServidorFixture : IAsyncLifetime
{
    public const string Usuario = "usuario@torranex.local";
    public const string Contrasena = "Usuario.123";

    public static readonly string Raiz = BuscarRaiz();

    public string BaseDatos { get; } = $"mivonex_servidor_{Environment.ProcessId}";
    public string Cadena => $"Server=localhost;Database={BaseDatos};User ID=postgres;Password=postgres";
    public string Autoridad { get; } = $"https://localhost:{StandIn.PuertoLibre()}";

    private StandIn? _identidad;
    private StandIn? _quitarFondo;

    public WebApplicationFactory<Program> Fabrica { get; private set; } = null!;

    /// <summary>Cliente http real (certificado de confianza del sistema) para hablar con el servidor de identidad.</summary>
    public HttpClient Identidad { get; private set; } = null!;

    /// <summary>Cliente del servidor en proceso, en la dirección que el servidor de identidad conoce.</summary>
    public HttpClient CrearCliente(bool manejarCookies = true) => Fabrica.CreateClient(new WebApplicationFactoryClientOptions
    {
        BaseAddress = new Uri("https://localhost:7001"),
        AllowAutoRedirect = false,
        HandleCookies = manejarCookies,
    });

    public async Task InitializeAsync()
    {
        // Npgsql lee este interruptor una vez por proceso, al usarse por primera vez; aquí se usa antes que cualquier
        // contexto (EjecutarSql), así que se pone como lo pone el stand-in de SQL Server (UseSqlServer).
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        Ejecutar("bash", "stubs/certs/make-cert.sh");
        await PrepararBaseDatos();
        // stubs/Identity en el puerto de Autoridad, con esa misma dirección como emisor de los tokens.
        _identidad = await StandIn.Arrancar("Identity", new Uri(Autoridad), $"--Identidad:Authority={Autoridad}");
        Identidad = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri(Autoridad) };
        _quitarFondo = await StandIn.Arrancar("QuitarFondo");
        // Llegan al Program como el resto de la configuración de la fábrica (argumentos del host), antes de que
        // TorraNexStartup los lea.
        Fabrica = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b
            .UseSetting("ConnectionStrings:DefaultConnection", Cadena)
            .UseSetting("ApiAuthority:Authority", Autoridad)
            .UseSetting("OpenIdConnect:Authority", Autoridad)
            .UseSetting("OpcionesSrv:UrlApiQuitarFondo", new Uri(_quitarFondo.Url, "api").ToString()));
    }

    public async Task DisposeAsync()
    {
        if (Fabrica is not null)
            await Fabrica.DisposeAsync();
        Identidad?.Dispose();
        _identidad?.Dispose();
        _quitarFondo?.Dispose();
        await EjecutarSql($"DROP DATABASE IF EXISTS {BaseDatos} WITH (FORCE)");
    }

    /// <summary>Cliente del servidor con el access token del usuario sembrado.</summary>
    public async Task<HttpClient> ClienteConToken()
    {
        var cliente = CrearCliente(manejarCookies: false);
        cliente.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", await ObtenerAccessToken());
        return cliente;
    }

    /// <summary>Contexto de inventario sobre la base de datos de esta corrida.</summary>
    public MivonexInvContext Inv() => new MivonexInvContextFactory().GetContextDesdeCadenaAdo(Cadena.Replace("Database=", "Initial Catalog="));

    /// <summary>El contenido de una respuesta sobre 200 con respuestaOk.</summary>
    public static async Task<JsonElement> Contenido(HttpResponseMessage respuesta)
    {
        using (respuesta)
        {
            Assert.True(respuesta.StatusCode == HttpStatusCode.OK, await respuesta.Content.ReadAsStringAsync());
            var json = await respuesta.Content.ReadFromJsonAsync<JsonElement>();
            Assert.True(json.GetProperty("respuestaOk").GetBoolean() && json.TryGetProperty("contenido", out _), json.ToString());
            return json.GetProperty("contenido");
        }
    }

    /// <summary>Access token del usuario sembrado por el grant password del servidor de identidad.</summary>
    public async Task<string> ObtenerAccessToken()
    {
        using var respuesta = await Identidad.PostAsync("/connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "password",
            ["client_id"] = "TorraNex",
            ["client_secret"] = "TorraNex.Secreto",
            ["username"] = Usuario,
            ["password"] = Contrasena,
            ["scope"] = "openid profile email api.mivonex",
        }));
        respuesta.EnsureSuccessStatusCode();
        var json = await respuesta.Content.ReadFromJsonAsync<JsonElement>();
        return json.GetProperty("access_token").GetString()!;
    }

    private async Task PrepararBaseDatos()
    {
        await EjecutarSql($"DROP DATABASE IF EXISTS {BaseDatos} WITH (FORCE)");
        await EjecutarSql($"CREATE DATABASE {BaseDatos}");
        // stubs/db/preparar-db.sh (run-tests.sh) ya lo compiló; si no, dotnet run lo compila.
        var programa = Path.Combine(Raiz, "stubs", "db", "bin", "Release", "net10.0", "PrepararDb.dll");
        Ejecutar("dotnet", File.Exists(programa)
            ? $"\"{programa}\" \"{Cadena}\""
            : $"run --project stubs/db/PrepararDb.csproj -c Release -- \"{Cadena}\"");
    }

    private static async Task EjecutarSql(string sql)
    {
        await using var conexion = new NpgsqlConnection("Host=localhost;Database=postgres;Username=postgres;Password=postgres");
        await conexion.OpenAsync();
        await using var comando = new NpgsqlCommand(sql, conexion);
        await comando.ExecuteNonQueryAsync();
    }

    private static void Ejecutar(string programa, string argumentos)
    {
        using var proceso = Process.Start(new ProcessStartInfo(programa, argumentos)
        {
            WorkingDirectory = Raiz,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        })!;
        var salida = proceso.StandardOutput.ReadToEndAsync();
        var error = proceso.StandardError.ReadToEnd();
        proceso.WaitForExit();
        if (proceso.ExitCode != 0)
            throw new InvalidOperationException($"{programa} {argumentos}: {salida.Result}{error}");
    }

    // Con --artifacts-path la salida queda fuera del repositorio: entonces se busca desde la carpeta de este archivo fuente.
    private static string BuscarRaiz([CallerFilePath] string fuente = "") =>
        Subir(AppContext.BaseDirectory) ?? Subir(Path.GetDirectoryName(fuente)!) ?? throw new InvalidOperationException("No se encontró Backend.sln.");

    private static string? Subir(string desde)
    {
        var carpeta = new DirectoryInfo(desde);
        while (carpeta is not null && !File.Exists(Path.Combine(carpeta.FullName, "Backend.sln")))
            carpeta = carpeta.Parent;
        return carpeta?.FullName;
    }
}

[CollectionDefinition(Nombre)]
public sealed class ServidorColeccion : ICollectionFixture<ServidorFixture>
{
    public const string Nombre = "Servidor TorraNex";
}
