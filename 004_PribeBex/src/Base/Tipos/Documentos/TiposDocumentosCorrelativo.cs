namespace PribeBex.Base.Tipos.Documentos;

/// <summary>
/// Tipos de documento que llevan correlativo. Los nombres en singular son alias de los plurales.
/// </summary>
public enum TiposDocumentosCorrelativo
{
    Facturas = 1,
    Factura = Facturas,
    F = Facturas,
    NotaEntrega = 2,
    Presupuestos = 3,
    Pedidos = 4,
    Pedido = Pedidos,
    NotasCredito = 5,
    NotasDebito = 6,
    NotaDebito = NotasDebito,
    NotasCreditoCuenta = 7,
    NotasDebitoCuenta = 8,
    Recibos = 9,
    ComprobanteEgreso = 10,
    Devoluciones = 11,
    PedidoWeb = 12
}
