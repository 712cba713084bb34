using System.Globalization;

namespace PribeBex.Base.Modelos.BO.Dinero;

/// <summary>
/// Moneda identificada por su código ISO (USD, VES...) y su símbolo.
/// </summary>
public class Divisa
{
    public string? CodigoMoneda { get; set; }

    public string? Simbolo { get; set; }

    /// <summary>
    /// Nombre de la moneda según los datos de región de .NET ("bolívar soberano"), o su código si no se conoce.
    /// </summary>
    public string? DescripcionMoneda => PribeBex.Prime.Models.MonedaModel.GetMonedaModel(CodigoMoneda).Nombre ?? CodigoMoneda;

    /// <summary>
    /// Monto con dos decimales precedido del símbolo (o del código si no hay símbolo): "$ 1,234.50".
    /// Un monto null da cadena vacía.
    /// </summary>
    public string MontoFormateado(decimal? monto)
    {
        if (monto is null) return string.Empty;
        var simbolo = string.IsNullOrWhiteSpace(Simbolo) ? CodigoMoneda : Simbolo;
        return $"{simbolo} {monto.Value.ToString("N2", CultureInfo.CurrentCulture)}".Trim();
    }

    public override string ToString() => CodigoMoneda ?? string.Empty;
}
