using Serilog;
using Serilog.Events;

namespace PribeBex.Base.Log;

/// <summary>
/// Punto común de registro de eventos; escribe en el logger estático de Serilog.
/// </summary>
public static class LogHandler
{
    /// <summary>
    /// Configuración por defecto de un servidor: consola y archivo diario en la carpeta logs junto a los binarios.
    /// </summary>
    /// <param name="nombreAplicacion">Nombre de la aplicación; da nombre al archivo y a la propiedad Aplicacion.</param>
    public static LoggerConfiguration DefaultSrvLoggerConfiguration(string nombreAplicacion)
    {
        return new LoggerConfiguration()
            .MinimumLevel.Information()
            .MinimumLevel.Override("Microsoft", LogEventLevel.Warning)
            .MinimumLevel.Override("Microsoft.Hosting.Lifetime", LogEventLevel.Information)
            .Enrich.FromLogContext()
            .Enrich.WithProperty("Aplicacion", nombreAplicacion)
            .WriteTo.Console()
            .WriteTo.File(Path.Combine(AppContext.BaseDirectory, "logs", $"{nombreAplicacion}-.log"),
                rollingInterval: RollingInterval.Day, retainedFileCountLimit: 31);
    }

    public static void LogInfo(string mensaje) => Serilog.Log.Information(mensaje);

    public static void LogWarning(string mensaje) => Serilog.Log.Warning(mensaje);

    public static void LogError(string mensaje, Exception? ex = null) => Serilog.Log.Error(ex, mensaje);
}
