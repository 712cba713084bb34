/*
 * Holds one row of values as a flat set of public read-write auto-properties with no constructor,
 * validation or logic, so each value is whatever a caller assigns and no property is derived from
 * another.
 */
using System;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Restaurant.Renglones
{
    /// <summary>
    /// Every string member is nullable, so an unset string reads as null, while unset int and
    /// decimal members read as 0.
    /// </summary>
    public class RenglonComanda
    {
        public string? cpoReferenciaItem { get; set; }
        public int cpoCODIGOVENTA { get; set; }
        public string? cpoESTACION { get; set; }
        public string? cpoCODIGOITEM { get; set; }
        public string? cpoDESCRIPCIONITEM { get; set; }
        public string? cpoDESCRIPCIONITEM1 { get; set; }
        public string? cpoDESCRIPCIONITEM2 { get; set; }
        public string? cpoNOTASCOMANDA { get; set; }
        public decimal cpoCANTIDAD { get; set; }
        public int cpoIDCOMANDA { get; set; }
        /// <summary>
        /// This member is not nullable, so a row that is never given a value holds
        /// DateTime.MinValue rather than null, unlike the nullable cpoFechaEntrega below it.
        /// </summary>
        public DateTime cpoFECHAEMISION { get; set; }
        public DateTime? cpoFechaEntrega { get; set; }
        public string? cpoCODIGOAMBIENTE { get; set; }
        public string? cpoCODIGOMESA { get; set; }
        public string? cpoCOMANDERADESTINO { get; set; }
        public decimal cpoPRECIOFULL { get; set; }
        public string? cpoUNIDAD { get; set; }
        public string? cpoUSUARIO { get; set; }
        public string? cpoVARIANTES { get; set; }
        public string? cpoTituloMesa { get; set; }
        public string? cpoOPCIONESCOMPUESTO { get; set; }
        public string? cpoOPCIONESCOMPUESTO2 { get; set; }
        public string? cpoTITULOCOMANDA { get; set; }
        public string? cpoNOMBREVENDEDOR { get; set; }
        public string? cpoAmbienteDescripcion { get; set; }
        public string? cpoMesaDescripcion { get; set; }
        public string? cpoNOMBRECLIENTEATENDER { get; set; }
        public string? cpoFormaDePago { get; set; }
        public string? cpoTituloMontoAPagar { get; set; }
        /// <summary>
        /// Nullable amounts like this one keep null apart from zero: null means no value was set,
        /// while 0 is an assigned value. Each such amount follows a string member, but the class
        /// does not link the two.
        /// </summary>
        public decimal? cpoMontoAPagar { get; set; }
        public string? cpoDescripcionCliente { get; set; }
        public string? cpoRIFCliente { get; set; }
        public string? cpoRepresentanteCliente { get; set; }
        public string? cpoDireccionCliente { get; set; }
        public string? cpoReferenciaCliente { get; set; }
        public string? cpoTelefonosCliente { get; set; }
        public string? cpoIdCliente { get; set; }
        public string? cpoTituloEntrega { get; set; }
        /// <summary>
        /// Typed as a string, while the similarly named cpoPRECIOFULL is a decimal; nothing in this
        /// class computes one from the other, so whoever fills the row supplies both.
        /// </summary>
        public string? cpoSUMAPRECIOFULL { get; set; }
        public string? cpoObservacionesCliente { get; set; }
        public string? cpoNumeroAccion { get; set; }
        public string? cpoTituloMontoAPagarExt { get; set; }
        public decimal? cpoMontoAPagarExt { get; set; }
        public string? cpoPersonaContactoDelivery { get; set; }
        public string? cpoTituloMontoVentaDelivery { get; set; }
        public decimal? cpoMontoVentaDelivery { get; set; }
        public string? cpoTituloMontoVentaDeliveryExt { get; set; }
        public decimal? cpoMontoVentaDeliveryExt { get; set; }
        public string? cpoDeliveryWhatsApp { get; set; }
        public string? cpoTituloDelivery { get; set; }
        public decimal? cpoMontoDelivery { get; set; }
        public string? cpoTituloMontoAPagarDelivery { get; set; }
        public decimal? cpoMontoAPagarDelivery { get; set; }
        public string? cpoTituloDeliveryExt { get; set; }
        public decimal? cpoMontoDeliveryExt { get; set; }
        public string? cpoTituloMontoAPagarDeliveryExt { get; set; }
        public decimal? cpoMontoAPagarDeliveryExt { get; set; }
        /// <summary>
        /// A separate string from cpoIdCliente; the class sets neither one from the other.
        /// </summary>
        public string? cpoCodigoCliente { get; set; }
    }
}
