/*
 * Stock quantities where Disponible is Actual minus Comprometida floored at zero, so 5 and 8 give
 * 0.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas;

public class Existencia
{
    public decimal Actual { get; set; }
    public decimal Ordenada { get; set; }
    public decimal Comprometida { get; set; }
    public decimal Disponible => Actual - Comprometida >= 0 ? Actual - Comprometida : 0;
}
