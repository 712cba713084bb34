using System.Globalization;
using System.Net.Mail;

namespace PribeBex.Base.Utils;

/// <summary>
/// Validación de correos y de códigos de barras.
/// </summary>
public static class Validacion
{
    /// <summary>
    /// Dirección de correo bien formada, sin nombre ni espacios alrededor: "ana@mail.com" sí, "ana" y null no.
    /// </summary>
    public static bool DireccionEmail(string? email)
    {
        if (string.IsNullOrWhiteSpace(email)) return false;
        email = email.Trim();
        return MailAddress.TryCreate(email, out var direccion) && direccion.Address == email;
    }

    /// <summary>
    /// Código hexadecimal cuyo último carácter es el dígito de control Luhn mod 16 de los anteriores
    /// (así se forman los códigos de barras propios de las capas del inventario).
    /// </summary>
    public static bool LuhmHexOK(this string? codigo)
    {
        if (string.IsNullOrWhiteSpace(codigo) || codigo.Length < 2) return false;
        const int n = 16;
        int factor = 1, suma = 0;
        for (int i = codigo.Length - 1; i >= 0; i--)
        {
            if (!int.TryParse(codigo[i].ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int valor)) return false;
            int sumando = factor * valor;
            factor = factor == 2 ? 1 : 2;
            suma += sumando / n + sumando % n;
        }
        return suma % n == 0;
    }

    /// <summary>
    /// GTIN-8, 12, 13 o 14 (EAN/UPC) con su dígito de control: pesos 3 y 1 alternados desde la derecha.
    /// </summary>
    public static bool IsValidGtin(this string? codigo)
    {
        if (codigo is null || codigo.Length is not (8 or 12 or 13 or 14) || !codigo.All(char.IsAsciiDigit)) return false;
        int suma = 0;
        for (int i = codigo.Length - 2, peso = 3; i >= 0; i--, peso = 4 - peso)
        {
            suma += (codigo[i] - '0') * peso;
        }
        return (10 - suma % 10) % 10 == codigo[^1] - '0';
    }
}
