/*
 * Ordered text descriptions attached to one MovimientoInventarioA row, with Orden setting their
 * sequence.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class MovimientoInventarioAVariantes
{
    public int IdMovimientoInventario { get; set; }

    public int Orden { get; set; }

    public string Descripcion { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; }
}
