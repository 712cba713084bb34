/*
 * Links an InstalacionDefinicionesDetalle line, matched by IdItemInstalacion, IdUnidadInstalacion
 * and Orden, to the item-unit pair IdItem and IdUnidad. That pair is reached through the
 * navigation named Id.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class InstalacionDefinicionesDetalleItems
{
    public string IdItemInstalacion { get; set; } = null!;

    public string IdUnidadInstalacion { get; set; } = null!;

    public int Orden { get; set; }

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public virtual ItemsUnidades Id { get; set; } = null!;

    public virtual InstalacionDefinicionesDetalle InstalacionDefinicionesDetalle { get; set; } = null!;
}
