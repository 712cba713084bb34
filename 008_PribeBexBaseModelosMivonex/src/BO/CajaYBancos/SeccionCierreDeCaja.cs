namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos
{
    /// <summary>
    /// Values are explicit, so stored or serialized sections keep their meaning if members are
    /// reordered.
    /// </summary>
    public enum SeccionCierreDeCaja
    {
        Fondeo = 0,
        IngresoVentasFact = 1,
        IngresoVentasNoFact = 2,
        IngresoDelivery = 3,
        IngresoOtros = 4,
        EgresoCompras = 5,
        Retiro = 6
    }
}
