namespace PribeBex.Marcaje;

public enum DispositivoMarcaje
{
    /* Evitar mismo prefijo de integración */
    HikVisionIsapi = 3,
}
