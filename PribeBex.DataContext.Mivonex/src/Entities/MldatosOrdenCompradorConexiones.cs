/*
 * Logs one Accion on an MldatosOrdenComprador record with its creation time and audit fields, and
 * points back through IdOrden.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MldatosOrdenCompradorConexiones
{
    /// <summary>
    /// IdConexion is a separate int from IdOrden, so one order can have several log rows.
    /// </summary>
    public int IdConexion { get; set; }

    public int IdOrden { get; set; }

    public string Accion { get; set; } = null!;

    public DateTime Creacion { get; set; }

    public string Ip { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual MldatosOrdenComprador IdOrdenNavigation { get; set; } = null!;
}
