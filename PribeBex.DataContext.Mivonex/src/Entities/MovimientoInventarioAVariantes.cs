/*
 * Holds a numbered (Orden) description for an inventory line, which lists these rows in its
 * MovimientoInventarioAVariantes collection.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoInventarioAVariantes
{
    public int IdMovimientoInventario { get; set; }

    public int Orden { get; set; }

    public string Descripcion { get; set; } = null!;

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; } = null!;
}
