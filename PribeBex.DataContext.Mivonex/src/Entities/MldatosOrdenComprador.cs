/*
 * Stores the data a buyer supplied for one IdOrden: Rif, name, address, preferred shipping and
 * payment choices, location ids, and visibility and confirmation flags, plus audit fields. It
 * links to a Tokens row, optionally to an MlmediosDePago and an MlmediosEnvio row, and owns
 * MldatosOrdenCompradorConexiones and MldatosOrdenCompradorDocumentos entries.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MldatosOrdenComprador
{
    public int IdOrden { get; set; }

    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    public int Comprador { get; set; }

    public string Rif { get; set; } = null!;

    public string Nombre { get; set; } = null!;

    public string? Direccion { get; set; }

    public string? Telefonos { get; set; }

    public int OpcionEnvioPreferida { get; set; }

    public int? OpcionesDestinoEnvio { get; set; }

    public string? DireccionEnvio { get; set; }

    public string IdPais { get; set; } = null!;

    public string? IdEstado { get; set; }

    public string? IdMunicipio { get; set; }

    public string? IdParroquia { get; set; }

    public string? ZonaPostal { get; set; }

    /// <summary>
    /// PagoPreferido and OpcionEnvioPreferida are non-nullable ints that read 0 when unset.
    /// </summary>
    public int PagoPreferido { get; set; }

    /// <summary>
    /// CodigoMedio and CodigoMedioEnvio are nullable and share names with fields of MlmediosDePago
    /// and MlmediosEnvio, and the navigations to those classes below are nullable to match.
    /// </summary>
    public int? CodigoMedio { get; set; }

    public int? CodigoMedioEnvio { get; set; }

    /// <summary>
    /// VisibleComprador and ConfirmadoComprador are bools that start false on a new instance.
    /// </summary>
    public bool VisibleComprador { get; set; }

    public bool ConfirmadoComprador { get; set; }

    public DateTime FechaCreacion { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual MlmediosDePago? MlmediosDePago { get; set; }

    public virtual MlmediosEnvio? MlmediosEnvio { get; set; }

    public virtual Tokens Tokens { get; set; } = null!;

    public virtual ICollection<MldatosOrdenCompradorConexiones> MldatosOrdenCompradorConexiones { get; set; } = new List<MldatosOrdenCompradorConexiones>();

    public virtual ICollection<MldatosOrdenCompradorDocumentos> MldatosOrdenCompradorDocumentos { get; set; } = new List<MldatosOrdenCompradorDocumentos>();
}
