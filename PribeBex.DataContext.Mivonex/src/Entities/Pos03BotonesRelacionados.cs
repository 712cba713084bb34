/*
 * Relates a button category to an item and unit, classified by TipoRelacion; the ItemsUnidades
 * navigation resolves IdItem and IdUnidad.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Pos03BotonesRelacionados
{
    public int IdCategoria { get; set; }

    public int TipoRelacion { get; set; }

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public virtual ItemsUnidades ItemsUnidades { get; set; } = null!;
}
