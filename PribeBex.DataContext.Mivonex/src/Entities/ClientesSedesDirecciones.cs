/*
 * Detailed address for one client site. Country, state, municipality, parish and community each
 * appear both as an id and as a stored name, alongside a sales route. Each id has an optional
 * navigation to its lookup record.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesSedesDirecciones
{
    public string IdCliente { get; set; } = null!;

    public string IdSede { get; set; } = null!;

    public string? IdRuta { get; set; }

    public string? IdPais { get; set; }

    public string? IdEstado { get; set; }

    public string? IdMunicipio { get; set; }

    public string? IdParroquia { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? IdComunidad { get; set; }

    /// <summary>
    /// The Nombre fields store names as text next to the ids, so they can be read without loading
    /// the navigations. Nothing in this class keeps them in step with the ids.
    /// </summary>
    public string? NombrePais { get; set; }

    public string? NombreEstado { get; set; }

    public string? NombreMunicipio { get; set; }

    public string? NombreParroquia { get; set; }

    public string? NombreComunidad { get; set; }

    /// <summary>
    /// Required owning site; null until assigned or loaded.
    /// </summary>
    public virtual ClientesSedes ClientesSedes { get; set; } = null!;

    /// <summary>
    /// Every geographic navigation is nullable, matching its nullable id, so any level of the
    /// address may be absent.
    /// </summary>
    public virtual DireccionesComunidades? DireccionesComunidades { get; set; }

    public virtual DireccionesEstados? DireccionesEstados { get; set; }

    public virtual DireccionesMunicipios? DireccionesMunicipios { get; set; }

    public virtual DireccionesParroquias? DireccionesParroquias { get; set; }

    public virtual DireccionesPaises? IdPaisNavigation { get; set; }

    public virtual RutasVenta? IdRutaNavigation { get; set; }
}
