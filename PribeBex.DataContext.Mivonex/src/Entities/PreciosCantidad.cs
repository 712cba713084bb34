/*
 * One quantity tier of a price: the five key strings match the same-named fields of the Precios
 * row it belongs to, and each tier pairs a Cantidad with a Precio.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PreciosCantidad
{
    public string Inv { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdLista { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public string ItemCapaCodigo { get; set; } = null!;

    public decimal Cantidad { get; set; }

    public decimal Precio { get; set; }

    public virtual Precios Precios { get; set; } = null!;
}
