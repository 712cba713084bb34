/*
 * One counted item line of an inventory check: previous quantity, counted quantity and the
 * adjustment between them, for an item, unit, layer and deposit.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ChequeoInventarioRenglones
{
    public int Id { get; set; }

    public int IdChequeo { get; set; }

    public string Inv { get; set; }

    public string IdItem { get; set; }

    public string IdUnidad { get; set; }

    public string ItemCapaCodigo { get; set; }

    /// <summary>
    /// CantAnterior, Cant and DiferenciaAjuste are three stored decimals; the class does not derive
    /// the difference, so callers must keep it in step with the other two.
    /// </summary>
    public decimal CantAnterior { get; set; }

    public decimal Cant { get; set; }

    public decimal DiferenciaAjuste { get; set; }

    public string IdDeposito { get; set; }

    public DateTime Fecha { get; set; }

    /// <summary>
    /// Valido is a non-nullable byte here, unlike most flags in these entities.
    /// </summary>
    public byte Valido { get; set; }

    public virtual ChequeoInventario IdChequeoNavigation { get; set; }

    public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; }

    /// <summary>
    /// Serial rows belonging to this line, initialised empty.
    /// </summary>
    public virtual ICollection<ChequeoInventarioRenglonesSerialesA> ChequeoInventarioRenglonesSerialesA { get; set; } = new List<ChequeoInventarioRenglonesSerialesA>();
}
