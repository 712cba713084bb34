namespace PribeBex.Base.Utils.Texto;

/// <summary>
/// Utilidades de cadenas; todas aceptan null y lo devuelven tal cual.
/// </summary>
public static class Extensiones
{
    /// <summary>
    /// Los primeros <paramref name="largo"/> caracteres, o la cadena completa si es más corta.
    /// </summary>
    public static string? Left(this string? texto, int largo)
    {
        if (texto is null || largo < 0) return texto;
        return texto.Length <= largo ? texto : texto[..largo];
    }

    /// <summary>
    /// Los últimos <paramref name="largo"/> caracteres, o la cadena completa si es más corta.
    /// </summary>
    public static string? Right(this string? texto, int largo)
    {
        if (texto is null || largo < 0) return texto;
        return texto.Length <= largo ? texto : texto[^largo..];
    }

    /// <summary>
    /// Solo dígitos (al menos uno): "00123" sí, "12a", "" y null no.
    /// </summary>
    public static bool IsNumeric(this string? texto) => !string.IsNullOrEmpty(texto) && texto.All(char.IsAsciiDigit);

    /// <summary>
    /// Quita los espacios de ambos extremos sin fallar con null.
    /// </summary>
    public static string? Trim(string? texto) => texto?.Trim();

    /// <summary>
    /// Texto para guardar en un campo: sin espacios en los extremos y en mayúsculas.
    /// </summary>
    public static string? TextoCampoMayuscula(this string? texto) => texto?.Trim().ToUpperInvariant();

    /// <summary>
    /// Correo para guardar: sin espacios y en minúsculas.
    /// </summary>
    public static string? TextoCampoEmail(this string? texto) => texto?.Trim().ToLowerInvariant();

    /// <summary>
    /// Corta el texto al largo máximo del campo.
    /// </summary>
    public static string? RestringirLongitudCampo(this string? texto, int largoMaximo) => texto.Left(largoMaximo);

    /// <summary>
    /// Primera letra en mayúscula y el resto en minúscula: "CAJA principal" da "Caja principal".
    /// </summary>
    public static string? MayusculaInicial(this string? texto)
    {
        if (string.IsNullOrWhiteSpace(texto)) return texto;
        texto = texto.Trim();
        return char.ToUpper(texto[0]) + texto[1..].ToLower();
    }

    /// <summary>
    /// Correo con el usuario oculto salvo su primera y última letra: "juanperez@gmail.com" da "j*******z@gmail.com".
    /// </summary>
    public static string? EnmascararEmail(this string? email)
    {
        if (string.IsNullOrWhiteSpace(email)) return email;
        int arroba = email.IndexOf('@');
        string usuario = arroba < 0 ? email : email[..arroba];
        string dominio = arroba < 0 ? string.Empty : email[arroba..];
        if (usuario.Length <= 2) return new string('*', usuario.Length) + dominio;
        return usuario[0] + new string('*', usuario.Length - 2) + usuario[^1] + dominio;
    }
}
