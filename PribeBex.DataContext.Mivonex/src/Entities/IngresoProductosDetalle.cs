/*
 * One line of an IngresoProductos entry, holding an item code, a quantity and a date.
 * IdIngresoProductos matches the parent's key property by name and type.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class IngresoProductosDetalle
{
    public int IdIngresoProductosDetalle { get; set; }

    public int IdIngresoProductos { get; set; }

    public string IdItem { get; set; } = null!;

    public int Cantidad { get; set; }

    public DateTime Fecha { get; set; }

    public virtual IngresoProductos IdIngresoProductosNavigation { get; set; } = null!;
}
