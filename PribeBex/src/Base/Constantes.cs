namespace PribeBex.Base;

public static class Constantes
{
    /// <summary>
    /// Código usado como valor predeterminado (unidad, capa, sede...).
    /// </summary>
    public const string DEF = "DEF";

    /// <summary>
    /// El código es el predeterminado: "DEF" (sin distinguir mayúsculas) o vacío.
    /// </summary>
    public static bool EsDef(string? codigo) => string.IsNullOrWhiteSpace(codigo) || string.Equals(codigo.Trim(), DEF, StringComparison.OrdinalIgnoreCase);
}
