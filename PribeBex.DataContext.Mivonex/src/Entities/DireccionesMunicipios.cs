/*
 * A municipality below DireccionesEstados, carrying country, state and municipality ids; it
 * branches into both cities and parishes and also lists client site addresses and GaaInmuebles
 * rows.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DireccionesMunicipios
{
    public string IdPais { get; set; } = null!;

    public string IdEstado { get; set; } = null!;

    public string IdMunicipio { get; set; } = null!;

    public string Nombre { get; set; } = null!;

    public string? Etiqueta { get; set; }

    public byte Principal { get; set; }

    public string? Capital { get; set; }

    public string? Zp { get; set; }

    public virtual ICollection<ClientesSedesDirecciones> ClientesSedesDirecciones { get; set; } = new List<ClientesSedesDirecciones>();

    public virtual DireccionesEstados DireccionesEstados { get; set; } = null!;

    /// <summary>
    /// Cities and parishes are separate branches: DireccionesCiudades rows hang here directly,
    /// while communities are reached only through DireccionesParroquias.
    /// </summary>
    public virtual ICollection<DireccionesCiudades> DireccionesCiudades { get; set; } = new List<DireccionesCiudades>();

    public virtual ICollection<DireccionesParroquias> DireccionesParroquias { get; set; } = new List<DireccionesParroquias>();

    public virtual ICollection<GaaInmuebles> GaaInmuebles { get; set; } = new List<GaaInmuebles>();
}
