/*
 * Carries one sale row: company, site, user and party names, creation, validation and cancellation
 * moments, status bytes, money totals with currency, unit totals by measure, and cost and profit
 * figures. It has no IdVenta property, so rows cannot be matched to VistaTotalVentasImpuestos
 * through a shared id member.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class VistaVentasGerencial
    {
        public string IdCompania { get; set; } = null!;
        public string IdSedeCompania { get; set; } = null!;
        public string Usuario { get; set; } = null!;
        public string? Vendedor { get; set; }
        public string? Cliente { get; set; }
        /// <summary>
        /// FechaCreacion is a non-nullable DateTime, while DiaCreacion is a nullable DateOnly; the
        /// class does not derive one from the other.
        /// </summary>
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaValidacion { get; set; }
        public DateTime? FechaAnulacion { get; set; }
        public string? Transportista { get; set; }
        public DateOnly? DiaCreacion { get; set; }
        public DateOnly? DiaValidacion { get; set; }
        public DateOnly? DiaAnulacion { get; set; }
        /// <summary>
        /// VentaRealizada, Anulado and Borrador are bytes, not bools, while FacturaEmitida,
        /// EsReverso and PorCaja further down are bool?.
        /// </summary>
        public byte VentaRealizada { get; set; }
        public byte Anulado { get; set; }
        public string? AnuladoPor { get; set; }
        public byte Borrador { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Descuentos { get; set; }
        public string MonedaTransaccion { get; set; } = null!;
        public decimal Neto { get; set; }
        public string? NumeroDocumento { get; set; }
        public string? PrefijoDocumento { get; set; }
        public string? NumeroControl { get; set; }
        public bool? FacturaEmitida { get; set; }
        public decimal? ImpuestoAdeclarar { get; set; }
        public decimal MontoPropina { get; set; }
        /// <summary>
        /// MonedaExtranjeraUtilizada and FactorDeCambioUtilizado are both non-nullable.
        /// </summary>
        public string MonedaExtranjeraUtilizada { get; set; } = null!;
        public decimal FactorDeCambioUtilizado { get; set; }
        public decimal DeliveryMontoEmpresa { get; set; }
        public decimal DeliveryMontoTransportista { get; set; }
        public decimal? TotalUnidadesSimples { get; set; }
        public decimal? TotalUnidadesKilos { get; set; }
        public decimal? TotalUnidadesLitros { get; set; }
        public decimal? TotalUnidadesM2 { get; set; }
        public decimal? TotalUnidadesServicios { get; set; }
        public decimal? TotalUnidadesM3 { get; set; }
        public decimal GranTotal { get; set; }
        public decimal CostoActual { get; set; }
        public decimal CostoCap { get; set; }
        /// <summary>
        /// GranTotalSinImpuesto, UtilidadBruta and UtilidadBrutaMenosCap are nullable while
        /// GranTotal, CostoActual and CostoCap are not, so arithmetic mixing them yields decimal?
        /// and any null input gives a null result.
        /// </summary>
        public decimal? GranTotalSinImpuesto { get; set; }
        public decimal? UtilidadBruta { get; set; }
        public decimal? UtilidadBrutaMenosCap { get; set; }
        public bool? EsReverso { get; set; }
        public bool? PorCaja { get; set; }
    }
}
