/*
 * Stock of one item in one deposit, exposing the quantity available for sale and a display label
 * built from it.
 */
using PribeBex.Base.Utils.Texto;

namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas;

public class ExistenciaItem
{
    public string Inv { get; set; }
    public string ItemCapaCodigo { get; set; }
    public string IdDeposito { get; set; }
    public string NombreDeposito { get; set; }
    public string IdUnidad { get; set; }
    public bool DepositoDisponibleVenta { get; set; }
    /// <summary>
    /// Falls back to 0 when Existencia is null and keeps the zero floor of Disponible, so it is
    /// never negative.
    /// </summary>
    public decimal ExistenciaDisponibleVenta => Existencia?.Disponible ?? 0;
    public DateTime? Actualizado { get; set; }
    public Existencia Existencia { get; set; }
    public string Ubicacion { get; set; }

    public string TituloExistenciaDisponibleVenta
    {
        get
        {
            // N0 drops decimals by rounding, so 1234.6 shows as 1,235 under en-US; a zero quantity
            // shows Agotado instead of a number.
            return ExistenciaDisponibleVenta > 0
                ? $"{NombreDeposito.MayusculaInicial()} ({ExistenciaDisponibleVenta:N0})"
                : $"{NombreDeposito.MayusculaInicial()} (Agotado)";
        }
    }
}
