/*
 * A service order status with a title, an explanation, and bool flags for notification, user and
 * display. The orders currently in this status and the history rows that recorded it hang off it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServiciosStatus
{
    public int IdEstado { get; set; }

    public string Titulo { get; set; } = null!;

    public bool RequiereNotificarCliente { get; set; }

    public bool RequiereNotificarDirector { get; set; }

    public string? Explicacion { get; set; }

    public bool Usuario { get; set; }

    public bool Mostrar { get; set; }

    public virtual ICollection<OrdenServicios> OrdenServicios { get; set; } = new List<OrdenServicios>();

    public virtual ICollection<OrdenServiciosStatusHistorial> OrdenServiciosStatusHistorial { get; set; } = new List<OrdenServiciosStatusHistorial>();
}
