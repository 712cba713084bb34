/*
 * Holds an order's start time, its optional end time and the PagarEnDivisas flag.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

public class DatosPedido 
{
    public DateTime FechaInicio { get; set; }
    public bool PagarEnDivisas { get; set; }
    public DateTime? FechaFin { get; set; }
}
