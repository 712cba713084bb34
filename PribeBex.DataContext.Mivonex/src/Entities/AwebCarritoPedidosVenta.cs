/*
 * Links one web order to one sale with the time of the link; AwebCarritoPedidos holds these in its
 * AwebCarritoPedidosVenta collection.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AwebCarritoPedidosVenta
{
    public int IdPedido { get; set; }

    public int IdVenta { get; set; }

    public DateTime FechaCreacion { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public virtual AwebCarritoPedidos IdPedidoNavigation { get; set; } = null!;

    public virtual Ventas IdVentaNavigation { get; set; } = null!;
}
