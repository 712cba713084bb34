using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// One stock line of a snapshot (InstantaneasInventario): quantity and cost of an item unit and
/// layer in a warehouse; kardex rows may start from it (InstantaneaDetalleBase).
/// </summary>
public class InstantaneasInventarioDetalle
{
    public int Id { get; set; }

    public int Codigo { get; set; }

    public string Inv { get; set; } = null!;

    public string IdDeposito { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public string ItemCapaCodigo { get; set; } = null!;

    public decimal Cantidad { get; set; }

    public decimal CostoUnitario { get; set; }

    public virtual InstantaneasInventario CodigoNavigation { get; set; } = null!;

    public virtual Inventarios InvNavigation { get; set; } = null!;

    public virtual ICollection<MovimientoInventarioAKardeX> MovimientoInventarioAKardeX { get; set; } = new List<MovimientoInventarioAKardeX>();
}
