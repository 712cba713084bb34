namespace PribeBex.Base.Utils.Fiscal;

/// <summary>
/// Datos fiscales del país de la compañía.
/// </summary>
public class InfoFiscal
{
    public string CodigoPais { get; }

    private InfoFiscal(string codigoPais) => CodigoPais = codigoPais.Trim().ToUpperInvariant();

    public static InfoFiscal ObtenerInfoFiscalPais(string codigoPais) => new(codigoPais);
}
