/*
 * One stock-level tier of a price: the five key strings match the same-named fields of its Precios
 * row, and each tier pairs a NivelExistencia with a Valor.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PreciosDescuentoVolumen
{
    public string Inv { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdLista { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public string ItemCapaCodigo { get; set; } = null!;

    public decimal NivelExistencia { get; set; }

    public decimal Valor { get; set; }

    public virtual Precios Precios { get; set; } = null!;
}
