using System.Globalization;

namespace PribeBex.Prime.Models;

/// <summary>
/// Moneda por código ISO (Id), con nombre y símbolo tomados de los datos de región de .NET.
/// </summary>
public class MonedaModel
{
    public string Id { get; set; }

    public string? Nombre { get; set; }

    public string? Simbolo { get; set; }

    /// <summary>
    /// Busca el código en las regiones conocidas; si no aparece, devuelve el modelo con el código como símbolo.
    /// Prefiere la región de la cultura actual o, si no es la suya, la región hispana (es-*) que la use.
    /// </summary>
    public static MonedaModel GetMonedaModel(string? codigo)
    {
        var id = codigo?.Trim().ToUpperInvariant() ?? string.Empty;
        var modelo = new MonedaModel { Id = id, Simbolo = id };
        if (id.Length == 0) return modelo;

        var (nombre, simbolo) = Cache.GetOrAdd(id, BuscarRegion);
        modelo.Nombre = nombre;
        modelo.Simbolo = simbolo ?? id;
        return modelo;
    }

    private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, (string?, string?)> Cache = new();

    private static (string?, string?) BuscarRegion(string id)
    {
        RegionInfo? region = null;
        try
        {
            var actual = new RegionInfo(CultureInfo.CurrentCulture.Name);
            if (actual.ISOCurrencySymbol == id) region = actual;
        }
        catch (ArgumentException)
        {
            // Cultura invariante: no tiene región.
        }
        region ??= CultureInfo.GetCultures(CultureTypes.SpecificCultures)
            .OrderBy(c => c.TwoLetterISOLanguageName == "es" ? 0 : 1)
            .Select(c => new RegionInfo(c.Name))
            .FirstOrDefault(r => r.ISOCurrencySymbol == id);

        return region != null ? (region.CurrencyNativeName, region.CurrencySymbol) : (null, null);
    }

    public override string ToString() => Id;
}
