/*
 * Pairs an inventory group with an inventory by their ids and references both objects.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposInventariosInventarios
{
    public string IdGrupoInventario { get; set; } = null!;

    public string IdInventario { get; set; } = null!;

    public virtual GruposInventarios IdGrupoInventarioNavigation { get; set; } = null!;

    public virtual Inventarios IdInventarioNavigation { get; set; } = null!;
}
