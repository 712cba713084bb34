/*
 * Serial-level detail of an inventory check line: serial and Hex value, current deposit, missing
 * and active flags, cycle and composite item.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ChequeoInventarioRenglonesSerialesA
{
    /// <summary>
    /// Links to the parent line through IdMovimientoInventarioNavigation, which is typed as
    /// ChequeoInventarioRenglones despite the movement wording.
    /// </summary>
    public int IdMovimientoInventario { get; set; }

    public string Serial { get; set; }

    public byte? Estado { get; set; }

    public string Hex { get; set; }

    public string DepositoActual { get; set; }

    public byte? Faltante { get; set; }

    public int? Tipo { get; set; }

    public byte? Activo { get; set; }

    public string IdItemCompuesto { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int? IdCiclo { get; set; }

    public string Inv { get; set; }

    /// <summary>
    /// Items object for IdItemCompuesto, null when no composite item applies.
    /// </summary>
    public virtual Items IdItemCompuestoNavigation { get; set; }

    public virtual ChequeoInventarioRenglones IdMovimientoInventarioNavigation { get; set; }
}
