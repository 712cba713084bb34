/*
 * One cart line for an item, unit and price list, with a quantity, an expiry time and an active
 * flag; it can point to an order through IdPedido and to sales through
 * AwebCarritoPedidosCarritoVentas.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AwebCarritoPedidosCarrito
{
    public int IdCarrito { get; set; }

    /// <summary>
    /// IdUsuarioWeb is nullable while IdSesion is required, so a line can exist with only a session
    /// and no web user.
    /// </summary>
    public int? IdUsuarioWeb { get; set; }

    public string IdSesion { get; set; } = null!;

    public string Iporigen { get; set; } = null!;

    public string IdLista { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public decimal Cantidad { get; set; }

    public int? MenuBoardCategoria { get; set; }

    public string? MenuBoardAmbiente { get; set; }

    public DateTime FechaCreacion { get; set; }

    public DateTime FechaExpiracion { get; set; }

    public bool Activo { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    /// <summary>
    /// IdPedido stays null until the line is attached to an AwebCarritoPedidos order.
    /// </summary>
    public int? IdPedido { get; set; }

    public string Inv { get; set; } = null!;

    public string? ItemCapaCodigo { get; set; }

    public virtual AwebCarritoPedidos? IdPedidoNavigation { get; set; }

    public virtual Inventarios InvNavigation { get; set; } = null!;

    public virtual Pos03Botones Pos03Botones { get; set; } = null!;

    public virtual Precios Precios { get; set; } = null!;

    public virtual ICollection<AwebCarritoPedidosCarritoVentas> AwebCarritoPedidosCarritoVentas { get; set; } = new List<AwebCarritoPedidosCarritoVentas>();
}
