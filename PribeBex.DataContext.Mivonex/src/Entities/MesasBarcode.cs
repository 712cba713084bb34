/*
 * Maps a Barcode string to a Mesas row, and both ids and the navigation are nullable, so a barcode
 * can exist without a table.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MesasBarcode
{
    public string Barcode { get; set; } = null!;

    public string? IdAmbiente { get; set; }

    public string? IdMesa { get; set; }

    public virtual Mesas? Mesas { get; set; }
}
