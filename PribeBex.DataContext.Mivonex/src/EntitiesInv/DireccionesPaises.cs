/*
 * The top address level: a country with names, a default culture string and a byte switch, plus
 * collections of its states, banks, companies and client site addresses.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DireccionesPaises
{
    /// <summary>
    /// Each lower address level carries this id as its first field.
    /// </summary>
    public string IdPais { get; set; } = null!;

    public string NombreCorto { get; set; } = null!;

    public string NombreOriginal { get; set; } = null!;

    public string CulturaPredeterminada { get; set; } = null!;

    public byte Sistema { get; set; }

    public virtual ICollection<Bancos> Bancos { get; set; } = new List<Bancos>();

    public virtual ICollection<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; } = new List<ClientesSedesDirecciones>();

    public virtual ICollection<Companias> Companias { get; set; } = new List<Companias>();

    public virtual ICollection<DireccionesEstados> DireccionesEstados { get; set; } = new List<DireccionesEstados>();
}
