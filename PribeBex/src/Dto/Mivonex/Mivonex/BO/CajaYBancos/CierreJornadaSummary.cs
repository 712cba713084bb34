namespace PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;

/// <summary>
/// Resumen del cierre de una jornada de caja.
/// </summary>
public class CierreJornadaSummary
{
    /// <summary>
    /// Códigos de las formas de pago con que se registran los movimientos del cierre.
    /// </summary>
    public static class EnumFormaDePago
    {
        public const string Efectivo = "EFE";
    }
}
