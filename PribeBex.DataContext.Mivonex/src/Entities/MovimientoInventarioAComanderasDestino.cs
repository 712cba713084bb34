/*
 * Records, for an inventory line and an IdAreaComanda, an Entregado flag, an optional FechaEntrega
 * and a TotalMinutos count, with a parallel set of fields for the cancellation. The line lists
 * these rows in its MovimientoInventarioAComanderasDestino collection.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoInventarioAComanderasDestino
{
    public int IdMovimientoInventario { get; set; }

    public string IdAreaComanda { get; set; } = null!;

    public bool Entregado { get; set; }

    public DateTime? FechaEntrega { get; set; }

    public int TotalMinutos { get; set; }

    public bool AnulacionEntregado { get; set; }

    public DateTime? FechaEntregaAnulacion { get; set; }

    public int TotalMinutosAnulacion { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; } = null!;
}
