namespace PribeBex.Base.Tipos;

/// <summary>
/// Alineación de un texto dentro del ancho de una línea.
/// </summary>
public enum AlineacionTexto
{
    Izquierda,
    Centro,
    Derecha
}
