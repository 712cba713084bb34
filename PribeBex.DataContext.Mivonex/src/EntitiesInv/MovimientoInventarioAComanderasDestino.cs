/*
 * Links one MovimientoInventarioA row to an IdAreaComanda and tracks its delivery, with a parallel
 * Anulacion set of fields for delivery of its cancellation.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class MovimientoInventarioAComanderasDestino
{
    public int IdMovimientoInventario { get; set; }

    public string IdAreaComanda { get; set; }

    /// <summary>
    /// Si ya se entregó el item.
    /// </summary>
    public bool Entregado { get; set; }

    public DateTime? FechaEntrega { get; set; }

    /// <summary>
    /// Non-nullable, so a new row that has not been delivered still holds 0.
    /// </summary>
    public int TotalMinutos { get; set; }

    public bool AnulacionEntregado { get; set; }

    public DateTime? FechaEntregaAnulacion { get; set; }

    public int TotalMinutosAnulacion { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; }
}
