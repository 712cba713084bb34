namespace PribeBex.Base.Tipos.Documentos;

/// <summary>
/// Tipos de documento que llevan correlativo. Los nombres en singular son alias de los plurales.
/// </summary>
public enum TiposDocumentosCorrelativo
{
    Facturas = 0,
    Factura = Facturas,
    F = Facturas,
    NotaEntrega = 1,
    Presupuestos = 2,
    Pedidos = 3,
    Pedido = Pedidos,
    // Documentos.Tipo: 0 factura, 5 nota de débito, 6 nota de crédito (Ventas.TieneDocumentoFiscal).
    NotasDebito = 5,
    NotasCredito = 6,
    NotaDebito = NotasDebito,
    NotasCreditoCuenta = 7,
    NotasDebitoCuenta = 8,
    Recibos = 9,
    ComprobanteEgreso = 10,
    Devoluciones = 11,
    PedidoWeb = 12
}
