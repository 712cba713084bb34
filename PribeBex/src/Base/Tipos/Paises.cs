namespace PribeBex.Base.Tipos;

/// <summary>
/// Códigos ISO 3166 de los países que el sistema trata de forma especial.
/// </summary>
public static class Paises
{
    public const string Venezuela = "VE";

    /// <summary>
    /// El código es de Venezuela ("VE" o "VEN", sin distinguir mayúsculas).
    /// </summary>
    public static bool EsVenezolano(string? codigoPais)
        => string.Equals(codigoPais?.Trim(), Venezuela, StringComparison.OrdinalIgnoreCase)
           || string.Equals(codigoPais?.Trim(), "VEN", StringComparison.OrdinalIgnoreCase);
}
