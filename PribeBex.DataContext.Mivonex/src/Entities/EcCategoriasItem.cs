/*
 * Places an item in a category given by IdTv and IdCategoria, with an optional list, deposit and
 * unit.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcCategoriasItem
{
    public string IdTv { get; set; } = null!;

    public int IdCategoria { get; set; }

    public string IdItem { get; set; } = null!;

    public string? IdLista { get; set; }

    public string? IdDeposito { get; set; }

    /// <summary>
    /// U1 to U6 are six nullable bytes, the same set carried by EcCategorias.
    /// </summary>
    public byte? U1 { get; set; }

    public byte? U2 { get; set; }

    public byte? U3 { get; set; }

    public byte? U4 { get; set; }

    public byte? U5 { get; set; }

    public byte? U6 { get; set; }

    /// <summary>
    /// Mc, Mr and Im each repeat as six nullable integers numbered 1 to 6, so code reading them by
    /// index must cover all six and allow null in each.
    /// </summary>
    public int? Mc1 { get; set; }

    public int? Mc2 { get; set; }

    public int? Mc3 { get; set; }

    public int? Mc4 { get; set; }

    public int? Mc5 { get; set; }

    public int? Mc6 { get; set; }

    public int? Mr1 { get; set; }

    public int? Mr2 { get; set; }

    public int? Mr3 { get; set; }

    public int? Mr4 { get; set; }

    public int? Mr5 { get; set; }

    public int? Mr6 { get; set; }

    public int? Im1 { get; set; }

    public int? Im2 { get; set; }

    public int? Im3 { get; set; }

    public int? Im4 { get; set; }

    public int? Im5 { get; set; }

    public int? Im6 { get; set; }

    public string? IdUnidad { get; set; }
}
