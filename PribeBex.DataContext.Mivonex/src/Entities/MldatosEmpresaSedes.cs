/*
 * Describes one IdSede of an MldatosEmpresa record: name, physical-store flag, address with
 * location ids, contacts, HorarioAtencion and a SaludoPregunta text, plus audit fields. It also
 * owns the Mlrespuestas entries of that site.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MldatosEmpresaSedes
{
    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdSede { get; set; } = null!;

    public string NombreSede { get; set; } = null!;

    public bool EsTiendaFisica { get; set; }

    public string? Direccion { get; set; }

    public string? PuntoReferencia { get; set; }

    public string? ContactoPrincipal { get; set; }

    public string? Telefonos { get; set; }

    /// <summary>
    /// IdPais is the only non-nullable location id, while IdEstado, IdMunicipio, IdParroquia and
    /// ZonaPostal are all optional.
    /// </summary>
    public string IdPais { get; set; } = null!;

    public string? IdEstado { get; set; }

    public string? IdMunicipio { get; set; }

    public string? IdParroquia { get; set; }

    public string? ZonaPostal { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? HorarioAtencion { get; set; }

    /// <summary>
    /// MismaDireccionMl and MismoTelefonoMl are bools, so they start false on a new instance.
    /// </summary>
    public bool MismaDireccionMl { get; set; }

    public bool MismoTelefonoMl { get; set; }

    public string? SaludoPregunta { get; set; }

    public virtual MldatosEmpresa MldatosEmpresa { get; set; } = null!;

    public virtual ICollection<Mlrespuestas> Mlrespuestas { get; set; } = new List<Mlrespuestas>();
}
