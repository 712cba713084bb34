/*
 * Holds the structured address of one client site: route, country, state, municipality, parish and
 * community codes, each next to a stored name, plus links to the site and to the address lookup
 * records.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class ClientesSedesDirecciones
{
    public string IdCliente { get; set; } = null!;

    public string IdSede { get; set; } = null!;

    public string? IdRuta { get; set; }

    public string? IdPais { get; set; }

    public string? IdEstado { get; set; }

    public string? IdMunicipio { get; set; }

    public string? IdParroquia { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? IdComunidad { get; set; }

    /// <summary>
    /// The Nombre fields are stored text kept next to the codes. Nothing in this type keeps them in
    /// step with the linked lookup records.
    /// </summary>
    public string? NombrePais { get; set; }

    public string? NombreEstado { get; set; }

    public string? NombreMunicipio { get; set; }

    public string? NombreParroquia { get; set; }

    public string? NombreComunidad { get; set; }

    /// <summary>
    /// This back-reference to the site is required and starts as null!.
    /// </summary>
    public virtual ClientesSedes ClientesSedes { get; set; } = null!;

    public virtual DireccionesEstados? DireccionesEstados { get; set; }

    public virtual DireccionesMunicipios? DireccionesMunicipios { get; set; }

    public virtual DireccionesParroquias? DireccionesParroquias { get; set; }

    /// <summary>
    /// Only the country link uses an IdPaisNavigation name; the state, municipality and parish
    /// links are named after their types, and the community code has no navigation.
    /// </summary>
    public virtual DireccionesPaises? IdPaisNavigation { get; set; }
}
