/*
 * Request to refresh items, created by someone and optionally aimed at one item and one point;
 * FechaRecepcion stays null until receipt is recorded.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AwebRefrescarItems
{
    public int IdOperacion { get; set; }

    public DateTime FechaCreacion { get; set; }

    public string RealizadoPor { get; set; } = null!;

    public string? IdItem { get; set; }

    public string? IdPunto { get; set; }

    public DateTime? FechaRecepcion { get; set; }

    public virtual Items? IdItemNavigation { get; set; }

    public virtual Puntos? IdPuntoNavigation { get; set; }
}
