/*
 * A municipality, carrying the country and state ids plus its own, with a non-nullable state
 * reference and collections of its parishes and client site addresses.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DireccionesMunicipios
{
    public string IdPais { get; set; } = null!;

    public string IdEstado { get; set; } = null!;

    public string IdMunicipio { get; set; } = null!;

    public string Nombre { get; set; } = null!;

    /// <summary>
    /// Etiqueta is non-nullable here, though nullable in DireccionesEstados and
    /// DireccionesComunidades.
    /// </summary>
    public string Etiqueta { get; set; } = null!;

    public byte Principal { get; set; }

    public string? Capital { get; set; }

    public string? Zp { get; set; }

    public bool TieneCapitalDiferente { get; set; }

    public virtual ICollection<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; } = new List<ClientesSedesDirecciones>();

    public virtual DireccionesEstados DireccionesEstados { get; set; } = null!;

    /// <summary>
    /// Starts empty; a new municipality has no parishes until some are added.
    /// </summary>
    public virtual ICollection<DireccionesParroquias> DireccionesParroquias { get; set; } = new List<DireccionesParroquias>();
}
