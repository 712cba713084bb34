/*
 * Stores a coordinate pair with an optional spatial reference, precision and description, and
 * builds a Google Maps search link from it.
 */
using System.Globalization;

namespace PribeBex.Dto.Mivonex.Models.GeoLocalizacion;

public class GeoLocalizacion
{
    public decimal Latitud { get; set; }
    public decimal Longitud { get; set; }

    public int? SRID { get; set; } = 4326;
    public decimal? Precision { get; set; }
    public string Descripcion { get; set; }

    public string Url()
    {
        // Invariant culture keeps a dot as decimal separator, so the comma between latitude and
        // longitude stays unambiguous.
        var lat = Latitud.ToString(CultureInfo.InvariantCulture);
        var lon = Longitud.ToString(CultureInfo.InvariantCulture);

        return $"https://www.google.com/maps/search/?api=1&query={lat},{lon}";
    }
}
