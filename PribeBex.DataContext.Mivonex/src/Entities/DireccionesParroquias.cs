/*
 * A parish below DireccionesMunicipios, carrying country, state, municipality and parish ids, with
 * optional Zp, label and capital text, and collections of communities, company sites, client site
 * addresses and sales route rows.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DireccionesParroquias
{
    public string IdPais { get; set; } = null!;

    public string IdEstado { get; set; } = null!;

    public string IdMunicipio { get; set; } = null!;

    public string IdParroquia { get; set; } = null!;

    public string Nombre { get; set; } = null!;

    public string? Zp { get; set; }

    public string? Etiqueta { get; set; }

    public byte Principal { get; set; }

    public string? Capital { get; set; }

    public virtual ICollection<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; } = new List<ClientesSedesDirecciones>();

    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();

    public virtual ICollection<DireccionesComunidades> DireccionesComunidades { get; set; } = new List<DireccionesComunidades>();

    /// <summary>
    /// DireccionesMunicipios is declared non-null but starts as null, so code reading it on a new
    /// instance gets null until it is assigned.
    /// </summary>
    public virtual DireccionesMunicipios DireccionesMunicipios { get; set; } = null!;

    public virtual ICollection<RutasVentaParroquias> RutasVentaParroquias { get; set; } = new List<RutasVentaParroquias>();
}
