/*
 * Places a document IdDoc in a category given by IdTv and IdCategoria, with a title, an optional
 * acceptance value and an order.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcCategoriasDocs
{
    public string IdTv { get; set; } = null!;

    public int IdCategoria { get; set; }

    public int IdDoc { get; set; }

    public string Titulo { get; set; } = null!;

    public int? RequiereAceptacion { get; set; }

    public int? Orden { get; set; }
}
