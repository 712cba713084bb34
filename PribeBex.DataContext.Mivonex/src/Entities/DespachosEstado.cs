/*
 * One status entry for a shipment: an int status, its time and who set it, linked to Despachos
 * through IdDespacho.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DespachosEstado
{
    public int IdEstadoDespacho { get; set; }

    public int IdDespacho { get; set; }

    public int Estado { get; set; }

    public DateTime FechaEstado { get; set; }

    public string? Por { get; set; }

    public byte[]? Rwvs { get; set; }

    public virtual Despachos IdDespachoNavigation { get; set; } = null!;
}
