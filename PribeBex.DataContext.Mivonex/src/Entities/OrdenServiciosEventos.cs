/*
 * An event logged against a service order, with an optional description, date, int type code and
 * author, and a required link back to the order.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServiciosEventos
{
    public int IdOrdenServiciosEventos { get; set; }

    public int IdOrden { get; set; }

    public string? Descripcion { get; set; }

    public DateTime? Fecha { get; set; }

    public int? Tipo { get; set; }

    public string? RealizadoPor { get; set; }

    public virtual OrdenServicios IdOrdenNavigation { get; set; } = null!;
}
