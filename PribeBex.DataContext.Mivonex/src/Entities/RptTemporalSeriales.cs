/*
 * Links an instance and an inventory movement id to a DesgloseSerial string.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class RptTemporalSeriales
{
    public string IdInstancia { get; set; }
    public int IdMovimientoInventario { get; set; }
    public string DesgloseSerial { get; set; }
}
