/*
 * Pairs an item code with a barcode string, with an optional unit, quantity and label, and an
 * optional link to an ItemsUnidades record.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class Barcodes
{
    public string IdItem { get; set; } = null!;

    public string Barcode { get; set; } = null!;

    public byte? Sistema { get; set; }

    public int? RotuloCantidad { get; set; }

    public string? IdUnidad { get; set; }

    public string? Etiqueta { get; set; }

    public virtual ItemsUnidades? ItemsUnidades { get; set; }
}
