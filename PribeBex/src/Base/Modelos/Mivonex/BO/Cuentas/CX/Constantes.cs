/*
 * Defines origin and account code strings for receivable and payable accounts, and maps a
 * correlative document type to the origin code its account entry uses.
 */
using PribeBex.Base.Tipos.Documentos;

namespace PribeBex.Base.Modelos.Mivonex.BO.Cuentas.CX;

public class Constantes
{
    public const string CX_ORIGEN_VENTA = "VENTA";
    public const string CX_ORIGEN_NCVENTA = "NCVENTA";
    public const string CX_CUENTA_CXC = "CXCOBRAR";
    public const string CX_CUENTA_CXP = "CXPAGAR";

    public static string OrigenCuentaDesdeCorrelativoDocumento(TiposDocumentosCorrelativo TipoDocumentosCorrelativo)
    {
        switch (TipoDocumentosCorrelativo)
        {
            case TiposDocumentosCorrelativo.Factura:
            case TiposDocumentosCorrelativo.NotaEntrega:
                return CX_ORIGEN_VENTA;

            case TiposDocumentosCorrelativo.NotasCredito:
                return CX_ORIGEN_NCVENTA;

            // Any type other than invoice, delivery note or credit note has no origin and yields
            // null.
            default:
                return null;
        }
    }
}
