/*
 * Integer codes for where an image comes from, loosely grouped by hundreds, with some members
 * being second names for an existing code.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.Imagenes;

public enum OrigenImagen
{
    OrigenImagenFichaItem = 1,
    /// <summary>
    /// ITEM and Item both equal 1, like Rotator, SOLICITUD_ITEM_AGREGAR and NotificacionPago. A
    /// switch cannot list two names of one value as separate cases, and ToString may return either
    /// name.
    /// </summary>
    ITEM = OrigenImagenFichaItem,
    Item = OrigenImagenFichaItem,
    OrigenImagenLogoReportes = 400,
    OrigenImagenFirmaCompania = 800,
    OrigenImagenDocumentoEntradaInventario=100,
    OrigenImagenDocumentoSalidaInventario=101,
    OrigenImagenDocumentoFacturaVenta=102,
    OrigenImagenDocumentoOrdenDeCompra = 103,
    OrigenImagenDocumentoCompra = 104,
    OrigenImagenFichaCliente= 500,
    OrigenImagenFichaPersonal= 501,
    OrigenImagenBancosComprobante=600,
    OrigenImagenBotonera=300,
    OrigenImagenDocumentoVenta=105,
    OrigenImagenCierreCajaReporteZ=700,
    OrigenImagenCierreCajaCierreLote=701,
    OrigenImagenCierreCajaOtrosDocumentos=702,
    OrigenImagenAdRotator = 703,
    Rotator = OrigenImagenAdRotator,
    OrigenImagenDocumentoWaterMark = 704,
    OrigenImagenSolicitudItemAgregar =705,
    SOLICITUD_ITEM_AGREGAR = OrigenImagenSolicitudItemAgregar,
    OrigenImagenNotificacionPagoCliente = 706,
    NotificacionPago = OrigenImagenNotificacionPagoCliente,
    OrigenImagenRutaEntrega =707,
    
}
