/*
 * Holds a payment detail's identifier, currency, amount due and discount, with no logic.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class PagoCxDb
{
    public int IdPagosCuentaDetalle { get; set; }
    public string Moneda { get; set; }
    public decimal MontoAPagar { get; set; }
    public decimal Descuento { get; set; }
}
