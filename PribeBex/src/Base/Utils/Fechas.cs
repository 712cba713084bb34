namespace PribeBex.Base.Utils;

public static class Fechas
{
    public static DateTime QuitarHora(this DateTime fecha) => fecha.Date;

    /// <summary>
    /// Tiempo transcurrido entre dos fechas en palabras: "hace un momento", "hace 5 min", "hace 2 h", "hace 3 días".
    /// </summary>
    public static string FechaTextoHaceTiempo(DateTime desde, DateTime hasta)
    {
        var lapso = hasta - desde;
        if (lapso.TotalMinutes < 1) return "hace un momento";
        if (lapso.TotalHours < 1) return $"hace {(int)lapso.TotalMinutes} min";
        if (lapso.TotalDays < 1) return $"hace {(int)lapso.TotalHours} h";
        int dias = (int)lapso.TotalDays;
        return dias == 1 ? "hace 1 día" : $"hace {dias} días";
    }
}
