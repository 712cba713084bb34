/*
 * Holds one counted line of an inventory check, tying an item, unit and ItemCapaCodigo to the
 * previous quantity, the new quantity and an adjustment difference.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class ChequeoInventarioRenglones
{
    public int Id { get; set; }

    public int IdChequeo { get; set; }

    public string? Inv { get; set; }

    public string? IdItem { get; set; }

    public string? IdUnidad { get; set; }

    public string? ItemCapaCodigo { get; set; }

    public decimal CantAnterior { get; set; }

    public decimal Cant { get; set; }

    public decimal DiferenciaAjuste { get; set; }

    public string? IdDeposito { get; set; }

    public DateTime Fecha { get; set; }

    public byte Valido { get; set; }

    /// <summary>
    /// This parent is required. It starts as null!, so it must be assigned or loaded before use,
    /// and IdChequeo holds the same link as a number.
    /// </summary>
    public virtual ChequeoInventario IdChequeoNavigation { get; set; } = null!;

    public virtual ItemsUnidadesInvCapas? ItemsUnidadesInvCapas { get; set; }
}
