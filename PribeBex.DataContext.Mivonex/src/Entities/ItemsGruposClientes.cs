/*
 * Gives an item an alias code within a client group; only the item has a navigation property.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemsGruposClientes
{
    public string IdGrupoCliente { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string AliasCodigo { get; set; } = null!;

    public virtual Items IdItemNavigation { get; set; } = null!;
}
