using System.Security.Cryptography;
using System.Text;

namespace PribeBex.Base.Utils;

/// <summary>
/// Cifrado simétrico (AES-GCM) de textos guardados en base de datos o en appsettings.json.
/// El resultado es Base64 de nonce + etiqueta + texto cifrado.
/// </summary>
public static class Encriptor
{
    private const int LargoNonce = 12;
    private const int LargoEtiqueta = 16;

    /// <summary>
    /// Clave AES de 256 bits derivada de una frase fija.
    /// </summary>
    private static readonly byte[] Clave = SHA256.HashData(Encoding.UTF8.GetBytes("PribeBex.Base.Utils.Encriptor"));

    /// <summary>
    /// Cifra el texto; null o vacío da cadena vacía.
    /// </summary>
    public static string Encrypt(string? texto)
    {
        if (string.IsNullOrEmpty(texto)) return string.Empty;
        var plano = Encoding.UTF8.GetBytes(texto);
        var salida = new byte[LargoNonce + LargoEtiqueta + plano.Length];
        var nonce = salida.AsSpan(0, LargoNonce);
        RandomNumberGenerator.Fill(nonce);
        using var aes = new AesGcm(Clave, LargoEtiqueta);
        aes.Encrypt(nonce, plano, salida.AsSpan(LargoNonce + LargoEtiqueta), salida.AsSpan(LargoNonce, LargoEtiqueta));
        return Convert.ToBase64String(salida);
    }

    /// <summary>
    /// Descifra un texto hecho con <see cref="Encrypt"/>. Un valor que no esté cifrado con esta clave da cadena vacía.
    /// </summary>
    public static string Decrypt(this string? textoCifrado)
    {
        if (string.IsNullOrWhiteSpace(textoCifrado)) return string.Empty;
        try
        {
            var datos = Convert.FromBase64String(textoCifrado);
            if (datos.Length <= LargoNonce + LargoEtiqueta) return string.Empty;
            var plano = new byte[datos.Length - LargoNonce - LargoEtiqueta];
            using var aes = new AesGcm(Clave, LargoEtiqueta);
            aes.Decrypt(datos.AsSpan(0, LargoNonce), datos.AsSpan(LargoNonce + LargoEtiqueta), datos.AsSpan(LargoNonce, LargoEtiqueta), plano);
            return Encoding.UTF8.GetString(plano);
        }
        catch (Exception ex) when (ex is FormatException or CryptographicException)
        {
            return string.Empty;
        }
    }
}
