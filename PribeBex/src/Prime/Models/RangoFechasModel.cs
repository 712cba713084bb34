namespace PribeBex.Prime.Models;

/// <summary>
/// Rango de fechas para peticiones y respuestas.
/// </summary>
public class RangoFechasModel
{
    public DateTime Desde { get; set; }

    public DateTime Hasta { get; set; }
}
