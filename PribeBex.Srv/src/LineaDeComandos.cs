using PribeBex.Base.Utils;
using Microsoft.Extensions.Configuration;

namespace PribeBex.Srv;

public static class LineaDeComandos
{
    private const string sqlSqlServer = "Sql:Server";
    private const string sqlSqlDatabase = "Sql:Database";
    private const string sqlSqlUser = "Sql:User";
    private const string sqlSqlPassword = "Sql:Password";
    private const string sqlSqlIntegrated = "Sql:Integrated";
    private const string sqlSqlPrepararDb = "Sql:PrepararDb";
    /// <summary>
    /// Configura appsettings.json usando argumentos de línea de comandos.
    /// </summary>
    /// <param name="configurationManager">Configuración de la aplicación</param>
    /// <param name="args">Argumentos de línea de comandos</param>
    public static bool PrepararAppSettingsSolicitadoOk(ConfigurationManager configurationManager, string[] args)
    {
        // When no database preparation was asked for, this counts as success and appsettings.json
        // is left untouched.
        var prepararDb = PrepararDbSolicitado(configurationManager, args);
        if (!prepararDb)
        {
            return true;
        }

        // The Sql switches must be registered before the values are read, or command-line values
        // would be ignored.
        AgregarLineaDeComandos(configurationManager, args);

        // Actualizar appsettings.json con los valores del SQL Server
        return ConfigurarConexionEnAppSettings(configurationManager);
    }

    /// <summary>
    /// Verifica si se ha solicitado preparar la base de datos a través de los argumentos de línea de comandos.
    /// </summary>
    public static bool PrepararDbSolicitado(
        ConfigurationManager configurationManager,
        string[] args,
        bool soloParaSalir = false)
    {
        Dictionary<string, string> switchMappings = new(StringComparer.OrdinalIgnoreCase)
        {
            { "--preparar-db", sqlSqlPrepararDb }
        };
        // ConfigurationManager applies a new source immediately, so the switch can be read on the
        // next line. Each call adds another source, and the latest one wins.
        configurationManager.AddCommandLine(args, switchMappings);

        // An absent value means false. A value that is not a boolean makes GetValue throw.
        var resultado = configurationManager.GetValue<bool?>(sqlSqlPrepararDb) ?? false;
        if (resultado)
        {
            // soloParaSalir only changes the log wording.
            Serilog.Log.Information(soloParaSalir
                ? "Tarea de preparación de base de datos concluida."
                : "Se ordenó preparar la base de datos.");
        }
        return resultado;
    }

    /// <summary>
    /// Obtiene la cadena de conexión desde la configuración, priorizando valores de línea de comandos.
    /// </summary>
    /// <param name="configuration">Configuración de la aplicación</param>
    /// <param name="punteroConexion">Nombre de la conexión a buscar (por defecto "DefaultConnection")</param>
    /// <returns>Cadena de conexión a la base de datos</returns>
    public static string ObtenerConnectionString(ConfigurationManager configuration, string[] args,
        string punteroConexion = "DefaultConnection")
    {
        // This source is added last, so command-line values override those from appsettings.json.
        AgregarLineaDeComandos(configuration, args);

        var connectionString = configuration.GetConnectionString(punteroConexion);
        var decryptedPassword = Encriptor.Decrypt(connectionString);
        // When decryption yields blank, the stored value is used unchanged.
        connectionString =
            string.IsNullOrWhiteSpace(decryptedPassword) ? connectionString : decryptedPassword;

        // Verificar si hay configuración para construir la cadena de conexión manualmente
        var sqlServer = configuration.GetValue<string>(sqlSqlServer);
        var sqlDatabase = configuration.GetValue<string>(sqlSqlDatabase);
        var sqlUser = configuration.GetValue<string>(sqlSqlUser);
        var sqlPassword = configuration.GetValue<string>(sqlSqlPassword);
        var sqlIntegrated = configuration.GetValue<bool?>(sqlSqlIntegrated) ?? false;

        // When both server and database are given, they replace the stored string completely. A
        // missing user or password leaves an empty value.
        if (!string.IsNullOrEmpty(sqlServer) && !string.IsNullOrEmpty(sqlDatabase))
        {
            if (sqlIntegrated)
            {
                // Example: db01 and Ventas give
                // Server=db01;Database=Ventas;Trusted_Connection=True;MultipleActiveResultSets=true;
                connectionString =
                    $"Server={sqlServer};Database={sqlDatabase};Trusted_Connection=True;MultipleActiveResultSets=true;";
            }
            else
            {
                connectionString =
                    $"Server={sqlServer};Database={sqlDatabase};User Id={sqlUser};Password={sqlPassword};MultipleActiveResultSets=true;TrustServerCertificate=True;";
            }
        }

        return connectionString;
    }

    /// <summary>
    /// Agrega los switches de línea de comandos a la configuración.
    /// </summary>
    private static void AgregarLineaDeComandos(ConfigurationManager configuration, string[] args)
    {
        // Switches match case-insensitively. Each takes the next argument or a value after =, e.g.
        // --sql-server db01.
        Dictionary<string, string> switchMappings = new(StringComparer.OrdinalIgnoreCase)
        {
            { "--sql-server", sqlSqlServer },
            { "--sql-database", sqlSqlDatabase },
            { "--sql-user", sqlSqlUser },
            { "--sql-password", sqlSqlPassword },
            { "--sql-integrated", sqlSqlIntegrated }
        };

        configuration.AddCommandLine(args, switchMappings);
    }

    /// <summary>
    /// Configura el appsettings.json con la cadena de conexión y opciones del servidor.
    /// </summary>
    public static bool ConfigurarConexionEnAppSettings(ConfigurationManager config)
    {
        try
        {
            var server = config.GetValue<string>(sqlSqlServer);
            var database = config.GetValue<string>(sqlSqlDatabase);
            var user = config.GetValue<string>(sqlSqlUser);
            var password = config.GetValue<string>(sqlSqlPassword);
            var integrated = config.GetValue<bool?>(sqlSqlIntegrated) ?? false;

            // Without a server and a database there is nothing to write, and this still counts as
            // success.
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(database))
            {
                return true;
            }

            Serilog.Log.Information(
                "Configurando la cadena de conexión de {sqlServer}::{sqlDatabase} en appsettings.json...", server,
                database);

            // Keep this in step with ObtenerConnectionString so both paths build the same string.
            var conexionString = integrated
                ? $"Server={server};Database={database};Trusted_Connection=True;MultipleActiveResultSets=true;"
                : $"Server={server};Database={database};User Id={user};Password={password};MultipleActiveResultSets=true;TrustServerCertificate=True;";

            // The file is written next to the binaries, not in the working directory.
            var archivoAppSettings = Path.Combine(AppContext.BaseDirectory, "appsettings.json");

            var writeOptions = new System.Text.Json.JsonSerializerOptions { WriteIndented = true };

            if (File.Exists(archivoAppSettings))
            {
                try
                {
                    // Cargar el JSON y preservar todo el contenido
                    var jsonContent = File.ReadAllText(archivoAppSettings);
                    // Comments, trailing commas or a non-object root throw here, and control falls
                    // through to writing a new file.
                    var document = System.Text.Json.JsonDocument.Parse(jsonContent);
                    var root = document.RootElement;

                    // Convertir a diccionario para modificar
                    var jsonDict = new Dictionary<string, object?>();
                    // Each value is copied as raw JSON so nested sections keep their structure.
                    foreach (var property in root.EnumerateObject())
                    {
                        // Cada propiedad se copia tal cual
                        jsonDict[property.Name] =
                            System.Text.Json.JsonSerializer.Deserialize<object>(property.Value.GetRawText());
                    }

                    // Actualizar o crear la sección de ConnectionStrings
                    jsonDict["ConnectionStrings"] = new { DefaultConnection = Encriptor.Encrypt(conexionString) };
                    // OpcionesSrv is always overwritten with these values, replacing whatever was
                    // there.
                    jsonDict["OpcionesSrv"] = new { NoEmitirComandas = false, PrecioConImpuestoIncluido = true };

                    // Guardar el archivo con sangría
                    File.WriteAllText(archivoAppSettings, System.Text.Json.JsonSerializer.Serialize(jsonDict, writeOptions));

                    Serilog.Log.Information("Archivo appsettings.json existente configurado correctamente.");
                    return true;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error(ex,
                        $"Error al configurar archivo appsettings.json existente. Se intentará crear uno nuevo.");
                }
            }

            // Si no existe el archivo o hubo un error al leerlo, creamos uno nuevo
            Dictionary<string, object?> newJsonDict = new()
            {
                {
                    "ConnectionStrings", new { DefaultConnection = Encriptor.Encrypt(conexionString) }
                }
            };

            // The new file holds only ConnectionStrings, so any other settings from an unreadable
            // file are lost.
            File.WriteAllText(archivoAppSettings, System.Text.Json.JsonSerializer.Serialize(newJsonDict, writeOptions));
            Serilog.Log.Information("Nuevo archivo appsettings.json configurado correctamente.");
            return true;
        }
        catch (Exception ex)
        {
            // Any failure, including encryption or writing, reports false.
            Serilog.Log.Warning(ex, "No se pudo configurar appsettings.json desde la línea de comandos: {Message}",
                ex.Message);
            return false;
        }
    }
}
