using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    /// <summary>
    /// Read-only view row for third-party commissions, for querying only.
    /// </summary>
    public class VistaComisionesTerceros
    {
        public int CodigoEv { get; set; }

        /// <summary>
        /// Código Companía (EquiposVendidos.IdCompania)
        /// </summary>
        public string IdCompania { get; set; }

        /// <summary>
        /// Código Sede (EquiposVendidos.IdSedeCompania)
        /// </summary>
        public string IdSedeCompania { get; set; }

        /// <summary>
        /// Always present, unlike most of the nullable third-party and payment fields.
        /// </summary>
        public int IdVenta { get; set; }

        public DateTime? VentaFechaValidacion { get; set; }

        public string CompaniaNombre { get; set; }

        /// <summary>
        /// Null when no third party is linked, so name and contact fields may be null too.
        /// </summary>
        public int? TerceroCodigo { get; set; }

        public string TerceroProveedor { get; set; }

        public string TerceroNombres { get; set; }

        public string TerceroApellidos { get; set; }

        public string TercerCedula { get; set; }

        public string TerceroWhatsAppPrefijo { get; set; }

        public string TerceroWhatsAppNumero { get; set; }

        public string TerceroPagoNumeroCuenta { get; set; }

        public string TerceroPagoNombreBanco { get; set; }

        public string TerceroPagoCodigoBanco { get; set; }

        public string TerceroTelefono { get; set; }

        public string TerceroEmail { get; set; }

        public string IdItem { get; set; }

        public string DescripcionItem01 { get; set; }

        public string DescripcionItem02 { get; set; }

        public string DescripcionItem03 { get; set; }

        public string DescripcionItem04 { get; set; }

        public string EquipoSerial { get; set; }

        /// <summary>
        /// Non-nullable, matching the Creado column of TercerosEquiposVendidos.
        /// </summary>
        public DateTime EquipoVendidoFechaCreacion { get; set; }

        public int? IdMovimientoInventario { get; set; }

        /// <summary>
        /// Amount, currency, author and date may each be null independently.
        /// </summary>
        public decimal? EquipoVendidoComisionGenerada { get; set; }

        public string EquipoVendidoComisionGeneradaMoneda { get; set; }

        public string EquipoVendidoComisionGeneradaPor { get; set; }

        public DateTime? EquipoVendidoComisionGeneradaFecha { get; set; }

        /// <summary>
        /// bool?, so null is a third status distinct from false.
        /// </summary>
        public bool? EquipoVendidoCodigoStatus { get; set; }

        public string ClienteCodigo { get; set; }

        public string ClienteDescripcion { get; set; }

        public string ClienteRif { get; set; }

        public int? IdCompra { get; set; }

        /// <summary>
        /// Nullable, so sums must skip or default missing totals.
        /// </summary>
        public decimal? Total { get; set; }

        public string MonedaExtranjera { get; set; }

        public int? PagoCodigo { get; set; }

        public string PagoRealizadoPor { get; set; }

        public DateTime? PagoRealizadoFecha { get; set; }

        /// <summary>
        /// Settlement flag, author, date and reference are independently nullable.
        /// </summary>
        public bool? PagoFiniquitadoEnBanco { get; set; }

        public string PagoFiniquitadoEnBancoPor { get; set; }

        public DateTime? PagoFiniquitadoEnBancoFecha { get; set; }

        public string PagoFiniquitadoEnBancoReferenciaUnica { get; set; }

        /// <summary>
        /// PartidaTMLE.IdMoneda (puede ser null si no es TMLE)
        /// </summary>
        public string MonedaTransaccion { get; set; }

        /// <summary>
        /// PriecioSinIvaPartidaTMLE (puede ser null si no es TMLE)
        /// </summary>
        public decimal? PrecioSinIva { get; set; }

        /// <summary>
        /// PartidaTMLE.FactorDeCambio (puede ser null si no es TMLE)
        /// </summary>
        public decimal? PrecioFactorCambio { get; set; }

        /// <summary>
        /// ID de la moneda extranjera del movimiento de cuenta de liquidación (si no es moneda extranjera, entonces este campo será null)
        /// </summary>
        public string ExtMoneda { get; set; }

        /// <summary>
        /// IdMovimientoLiquidacion
        /// </summary>
        public int? IdMovimientoCuenta { get; set; }

        /// <summary>
        /// Código enlace de la tabla comisiones
        /// </summary>
        public string CodigoEsquema { get; set; }

        /// <summary>
        /// Nivel_Tercero
        /// </summary>
        public int? Nivel { get; set; }

        /// <summary>
        /// Nombre_Nivel
        /// </summary>
        public string NombreNivel { get; set; }
    }
}
