using PribeBex.Base.Log;

namespace PribeBex.Base.Interfaces;

/// <summary>
/// Objeto que guarda la última excepción que manejó en vez de lanzarla.
/// </summary>
public interface IProporcionaExcepcionManejada
{
    Exception? UltimoError { get; set; }
}

/// <summary>
/// Registra las excepciones manejadas que reportan los objetos.
/// </summary>
public static class ContenedorExcepcionManejadaLogger
{
    public static void ReportarExcepcionManejada(Exception? excepcion, string origen)
    {
        if (excepcion is not null)
        {
            LogHandler.LogError($"Excepción manejada en {origen}", excepcion);
        }
    }
}
