/*
 * Ordered content blocks of an item; IdItem with Orden identifies each block, and Contenido may be
 * null.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemContenidoAweb
{
    public string IdItem { get; set; } = null!;

    public int Orden { get; set; }

    public string Contenido { get; set; }

    public virtual Items IdItemNavigation { get; set; } = null!;
}
