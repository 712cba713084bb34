/*
 * A dated note on one service order line, together with its author and a required navigation back
 * to OrdenServiciosDetalle.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServiciosDetalleAnotaciones
{
    public int IdAnotacion { get; set; }

    public int IdOrdenServicioDetalle { get; set; }

    public DateTime Fecha { get; set; }

    public string RealizadoPor { get; set; } = null!;

    public string? Anotacion { get; set; }

    public virtual OrdenServiciosDetalle IdOrdenServicioDetalleNavigation { get; set; } = null!;
}
