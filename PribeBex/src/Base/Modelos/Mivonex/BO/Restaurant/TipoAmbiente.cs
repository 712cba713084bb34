namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

/// <summary>
/// Values are explicit; keep existing numbers fixed when adding areas.
/// </summary>
public enum TipoAmbiente
{
    SoloCajaSinComanda=0,
    SoloCajaYComandaSimple=1,
    ConjuntoMesas=2,
    Barra=3,
    VentaCreditoClientesRegistrados = 4,
    Delivery=5,
    /// <summary>
    /// Terminal de punto de venta: mayor que los demás tipos, que son los ambientes de cuentas.
    /// </summary>
    TerminalDePuntoDeVenta = 6
}
