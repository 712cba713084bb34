/*
 * Describes a product entry session at a station. It holds a start time and an optional end time,
 * counters, byte fields and IngresoProductosDetalle lines. The line collection starts as an empty
 * List, so it is never null on a new instance.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class IngresoProductos
{
    public int IdIngresoProductos { get; set; }

    public string IdEstacion { get; set; } = null!;

    public DateTime FechaInicio { get; set; }

    public DateTime? FechaFin { get; set; }

    public int Renglones { get; set; }

    public byte Valido { get; set; }

    public byte Entregado { get; set; }

    public byte EnConteo { get; set; }

    public int? IdEntrada { get; set; }

    public int? ErroresLectura { get; set; }

    public virtual ICollection<IngresoProductosDetalle> IngresoProductosDetalle { get; set; } = new List<IngresoProductosDetalle>();
}
