/*
 * Holds a four-part location key made of country, state, municipality and parish codes.
 */
namespace PribeBex.Dto.Mivonex.Models.GeoLocalizacion;

public class ClaveEstadoMunicipioParroquia
{
    public string CodigoPais { get; set; }
    public string CodigoEstado { get; set; }
    public string CodigoMunicipio { get; set; }
    public string CodigoParroquia { get; set; }

    /// <summary>
    /// True only when all four codes are non-null; empty strings still count as valid.
    /// </summary>
    public bool EsParroquiaValida =>
        CodigoPais != null &&
        CodigoEstado != null &&
        CodigoMunicipio != null &&
        CodigoParroquia != null;
}
