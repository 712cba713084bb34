/*
 * A city under a country and state, tied optionally to a municipality through IdMunicipio and
 * DireccionesMunicipios, both nullable, so a city can exist with no municipality.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DireccionesCiudades
{
    public string IdPais { get; set; } = null!;

    public string IdEstado { get; set; } = null!;

    public string IdCiudad { get; set; } = null!;

    public string Nombre { get; set; } = null!;

    public int Tipo { get; set; }

    public string Etiqueta { get; set; } = null!;

    public string? IdMunicipio { get; set; }

    public virtual DireccionesMunicipios? DireccionesMunicipios { get; set; }
}
