using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Stock of one item unit and layer in one warehouse of an inventory.
/// </summary>
public class Cantidades
{
    public string Inv { get; set; } = null!;

    public string IdDeposito { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public string ItemCapaCodigo { get; set; } = null!;

    public decimal Cantidad { get; set; }

    public decimal? CantidadComprometida { get; set; }

    public decimal? CantidadOrdenada { get; set; }

    public DateTime? FechaAjuste { get; set; }

    /// <summary>
    /// Shelf location of the stock inside the warehouse.
    /// </summary>
    public string? Puesto { get; set; }

    public virtual Depositos IdDepositoNavigation { get; set; } = null!;

    public virtual Inventarios InvNavigation { get; set; } = null!;

    public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; } = null!;
}
