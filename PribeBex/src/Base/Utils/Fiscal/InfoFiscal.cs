using PribeBex.Base.Tipos;

namespace PribeBex.Base.Utils.Fiscal;

/// <summary>
/// Reconoce la identificación fiscal (RIF en Venezuela) según el país de la compañía.
/// </summary>
public class InfoFiscal
{
    private const string LetrasRif = "VEJPGC";

    // Valor de cada letra del RIF para el dígito de control (C se calcula como J).
    private static readonly int[] ValorLetraRif = [1, 2, 3, 4, 5, 3];

    private static readonly int[] PesosRif = [4, 3, 2, 7, 6, 5, 4, 3, 2];

    public string CodigoPais { get; }

    /// <summary>
    /// La última identificación reconocida es válida.
    /// </summary>
    public bool EsValido { get; private set; }

    /// <summary>
    /// Identificación normalizada, por ejemplo "J-12345678-9".
    /// </summary>
    public string? ValorSalida { get; private set; }

    /// <summary>
    /// La misma sin separadores, como se usa de código de cliente: "J123456789".
    /// </summary>
    public string? ValorCodigoSalida { get; private set; }

    private InfoFiscal(string codigoPais) => CodigoPais = codigoPais.Trim().ToUpperInvariant();

    public static InfoFiscal ObtenerInfoFiscalPais(string codigoPais) => new(codigoPais);

    public bool ValorReconocidoOK(string? valor)
    {
        ReconocerRIF(valor);
        return EsValido;
    }

    /// <summary>
    /// Lee la identificación sin espacios, guiones ni puntos. En Venezuela: letra (V si falta), hasta 8 dígitos y el
    /// dígito de control, que se calcula si falta y se comprueba si viene. En otros países basta con que no esté vacía.
    /// </summary>
    public void ReconocerRIF(string? valor)
    {
        EsValido = false;
        ValorSalida = null;
        ValorCodigoSalida = null;
        var limpio = new string((valor ?? string.Empty).Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        if (limpio.Length == 0) return;
        if (!Paises.EsVenezolano(CodigoPais))
        {
            ValorSalida = ValorCodigoSalida = limpio;
            EsValido = true;
            return;
        }

        char letra = char.IsLetter(limpio[0]) ? limpio[0] : 'V';
        string digitos = char.IsLetter(limpio[0]) ? limpio[1..] : limpio;
        if (!LetrasRif.Contains(letra) || digitos.Length is 0 or > 9 || !digitos.All(char.IsAsciiDigit)) return;

        string numero = digitos.Length == 9 ? digitos[..8] : digitos.PadLeft(8, '0');
        int suma = ValorLetraRif[LetrasRif.IndexOf(letra)] * PesosRif[0];
        for (int i = 0; i < 8; i++) suma += (numero[i] - '0') * PesosRif[i + 1];
        int control = 11 - suma % 11;
        if (control >= 10) control = 0;
        if (digitos.Length == 9 && digitos[8] - '0' != control) return;

        ValorSalida = $"{letra}-{numero}-{control}";
        ValorCodigoSalida = $"{letra}{numero}{control}";
        EsValido = true;
    }
}
