/*
 * One dated status change of a service order. It keeps its own RequiereNotificarCliente value, so
 * later edits to the status row do not alter it, and NotificadoCliente records whether the client
 * was notified.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServiciosStatusHistorial
{
    public int Id { get; set; }

    public int IdOrden { get; set; }

    public int IdEstado { get; set; }

    public DateTime Fecha { get; set; }

    public string RealizadoPor { get; set; } = null!;

    public bool RequiereNotificarCliente { get; set; }

    public bool NotificadoCliente { get; set; }

    public virtual OrdenServiciosStatus IdEstadoNavigation { get; set; } = null!;

    public virtual OrdenServicios IdOrdenNavigation { get; set; } = null!;
}
