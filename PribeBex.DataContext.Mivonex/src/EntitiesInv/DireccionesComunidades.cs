/*
 * The lowest address level: it carries the country, state, municipality and parish ids above it
 * plus its own, and a non-nullable reference to its DireccionesParroquias.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DireccionesComunidades
{
    public string IdPais { get; set; } = null!;

    public string IdEstado { get; set; } = null!;

    public string IdMunicipio { get; set; } = null!;

    public string IdParroquia { get; set; } = null!;

    public string IdComunidad { get; set; } = null!;

    public string Nombre { get; set; } = null!;

    public string? Capital { get; set; }

    public int NivelP { get; set; }

    /// <summary>
    /// Zp is non-nullable here but nullable in DireccionesMunicipios.
    /// </summary>
    public string Zp { get; set; } = null!;

    public string? Etiqueta { get; set; }

    public byte Principal { get; set; }

    public bool TieneCapitalDiferente { get; set; }

    public virtual DireccionesParroquias DireccionesParroquias { get; set; } = null!;
}
