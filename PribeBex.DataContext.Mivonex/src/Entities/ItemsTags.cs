/*
 * Attaches a Tag with a description to an item, reaching both Items and Tags through navigations.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemsTags
{
    public string IdItem { get; set; }

    public string Tag { get; set; }

    public string Descripcion { get; set; }

    public virtual Items IdItemNavigation { get; set; }

    public virtual Tags TagNavigation { get; set; }
}
