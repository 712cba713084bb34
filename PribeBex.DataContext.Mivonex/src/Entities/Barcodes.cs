/*
 * One barcode for an item and unit; IdItem and IdUnidad together point to the ItemsUnidades row it
 * belongs to.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Barcodes
{
    public string IdItem { get; set; } = null!;

    public string Barcode { get; set; } = null!;

    public byte? Sistema { get; set; }

    public int? RotuloCantidad { get; set; }

    public string IdUnidad { get; set; } = null!;

    public virtual ItemsUnidades ItemsUnidades { get; set; } = null!;
}
