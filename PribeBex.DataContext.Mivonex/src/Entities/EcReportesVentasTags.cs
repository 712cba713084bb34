/*
 * Pairs an item id with a tag string; EsDepartamento is a byte, not a bool.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcReportesVentasTags
{
    public string IdItem { get; set; } = null!;
    public string Tag { get; set; } = null!;
    public byte EsDepartamento { get; set; }
}
