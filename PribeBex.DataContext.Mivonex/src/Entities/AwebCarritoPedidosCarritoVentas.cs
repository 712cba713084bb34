/*
 * Links one cart line to one sale with its own Cantidad; a cart line holds a collection of these,
 * so it can relate to several sales.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AwebCarritoPedidosCarritoVentas
{
    public int IdCarrito { get; set; }

    public int IdVenta { get; set; }

    public DateTime FechaCreacion { get; set; }

    public decimal Cantidad { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public virtual AwebCarritoPedidosCarrito IdCarritoNavigation { get; set; } = null!;

    public virtual Ventas IdVentaNavigation { get; set; } = null!;
}
