/*
 * Sixteen names over twelve distinct values 0 through 11, set explicitly so that stored numbers
 * stay fixed. The uppercase names are aliases of earlier members.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos
{
    public enum SeccionCierreDeCaja
    {
        Fondeo = 0,
        IngresoVentasFact = 1,
        IngresoVentasNoFact = 2,
        IngresoDelivery = 3,
        IngresoOtros = 4,
        EgresoCompras = 5,
        Retiro = 6,
        /// <summary>
        /// Aliases share values (FONDEO and Fondeo are both 0), so a switch listing both is a
        /// duplicate-case compile error, and ToString may return either name.
        /// </summary>
        FONDEO = Fondeo,
        VENTAS = IngresoVentasFact,
        COMPRAS = EgresoCompras,
        RETIRO = Retiro,
        /// <summary>
        /// Values continue from 7, so they do not overlap the aliased range 0 to 6.
        /// </summary>
        OTROS_EGRESOS = 7,
        INGRESO_USD = 8,
        EGRESO_USD = 9,
        OPERACIONES_POR_MONEDA_ENTRADA = 10,
        OPERACIONES_POR_MONEDA_SALIDA = 11
    }
}
