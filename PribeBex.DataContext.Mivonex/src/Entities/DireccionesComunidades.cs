/*
 * Lowest level of the Direcciones address tree: a community that repeats every parent id from
 * country to parish, links up to its DireccionesParroquias row and lists the client site addresses
 * using it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DireccionesComunidades
{
    public string IdPais { get; set; } = null!;

    public string IdEstado { get; set; } = null!;

    public string IdMunicipio { get; set; } = null!;

    public string IdParroquia { get; set; } = null!;

    public string IdComunidad { get; set; } = null!;

    public string Nombre { get; set; } = null!;

    public string? Capital { get; set; }

    public int NivelP { get; set; }

    public string? Zp { get; set; }

    public string? Etiqueta { get; set; }

    public byte Principal { get; set; }

    public virtual ICollection<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; } = new List<ClientesSedesDirecciones>();

    public virtual DireccionesParroquias DireccionesParroquias { get; set; } = null!;
}
