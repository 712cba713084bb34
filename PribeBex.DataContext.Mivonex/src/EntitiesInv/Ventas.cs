/*
 * Holds one sale row as a plain property bag: scalar columns, virtual navigations to related rows
 * such as Documentos, Monedas, FormasDePago and Personal, and collections that start as empty
 * lists. Only three members compute anything. TieneDocumentoFiscal looks through the loaded
 * Documentos. The two SegunTasaDeCambio properties convert GranTotal and Neto using
 * FactorDeCambioUtilizado, MonedaExtranjeraUtilizada and MonedaTransaccion. None of these members
 * query the database, so what they return depends entirely on which values and related rows were
 * loaded or set before they are read.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;
// ReSharper disable once PartialTypeWithSinglePart
public partial class Ventas
{
    public int IdVenta { get; set; }

    public string IdCliente { get; set; } = null!;

    public decimal SubTotal { get; set; }

    public decimal Descuentos { get; set; }

    public decimal OtroDescuento { get; set; }

    /// <summary>
    /// Read by MontoNetoSegunTasaDeCambio, which either returns it unchanged or divides it by
    /// FactorDeCambioUtilizado.
    /// </summary>
    public decimal Neto { get; set; }

    public decimal? BaseImponible { get; set; }

    public decimal Impuestos { get; set; }

    /// <summary>
    /// Read by GranTotalSegunTasaDeCambio, which either returns it unchanged or divides it by
    /// FactorDeCambioUtilizado.
    /// </summary>
    public decimal GranTotal { get; set; }

    public byte VentaRealizada { get; set; }

    /// <summary>
    /// ex Temp.
    /// </summary>
    public byte Borrador { get; set; }

    public string IdUsuario { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public DateTime? DiaCreacion { get; set; }

    public DateTime? FechaValidacion { get; set; }

    public DateTime? DiaValidacion { get; set; }

    public byte Anulado { get; set; }

    public string? AnuladoPor { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public DateTime? DiaAnulacion { get; set; }

    public int CotizarEn { get; set; }

    public int ModoMostrarDivisa { get; set; }

    /// <summary>
    /// When this is null, empty or whitespace, both SegunTasaDeCambio properties skip conversion
    /// and return the stored amount as is.
    /// </summary>
    public string? MonedaExtranjeraUtilizada { get; set; }

    /// <summary>
    /// Used as the divisor in both SegunTasaDeCambio properties. A value of zero or below turns
    /// conversion off rather than causing a division by zero.
    /// </summary>
    public decimal FactorDeCambioUtilizado { get; set; }

    public byte PuntoDeVenta { get; set; }

    public string? Notas { get; set; }

    public string? DocumentoCompra { get; set; }

    public decimal CostoActual { get; set; }

    public decimal ExtCostoActual { get; set; }

    public string IdCompania { get; set; } = null!;

    public string? RealizadoPor { get; set; }

    public string Categoria { get; set; } = null!;

    public byte EsNota { get; set; }

    public string? DescripcionModoPago { get; set; }

    public int? MpidPlanilla { get; set; }

    public string Estacion { get; set; } = null!;

    /// <summary>
    /// ex numero de pedido, 
    /// </summary>
    public string? EcPedido { get; set; }

    public byte EcEntregado { get; set; }

    public int? IdVentaAfectada { get; set; }

    public byte? VentaAfectadaNoEnDb { get; set; }

    public string? SerialIfnoEnDb { get; set; }

    public byte? RenglonesArchivados { get; set; }

    public string? Optimizacion { get; set; }

    public DateTime Vencimiento { get; set; }

    public int? NumeroPedido { get; set; }

    public DateTime? FechaPedido { get; set; }

    public decimal? DescuentoPrP { get; set; }

    public byte CobroAdelantado { get; set; }

    public string? Ambiente { get; set; }

    public string? Mesa { get; set; }

    public string? SerialIfproforma { get; set; }

    public string IdEstacion { get; set; } = null!;

    public int? VentanaOrigen { get; set; }

    public int? RazonAnulacion { get; set; }

    public string? RazonAnulacionComentarios { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? IdSede { get; set; }

    public string? PrimerRenglon { get; set; }

    public string? SeriePreferida { get; set; }

    public byte Nf { get; set; }

    public DateTime? MesCreacion { get; set; }

    public string? ComprobanteRetencion { get; set; }

    public DateTime? FechaRegistroComprobanteRetencion { get; set; }

    public string? ComprobanteRetencionRegistradoPor { get; set; }

    public byte ImpresoraFiscal { get; set; }

    public decimal? CostoProm { get; set; }

    public string? Inv { get; set; }

    public string? IdSedeCompania { get; set; }

    public int? IdLoteTransporte { get; set; }

    public string? PacientePredeterminado { get; set; }

    public decimal CostoCap { get; set; }

    public string FormaDePagoSugerido { get; set; } = null!;

    public string? RetIslrIdRetencion { get; set; }

    public int? RetIslrPersoneriaBeneficiario { get; set; }

    public int? RetIslrDomicilioBeneficiario { get; set; }

    public decimal? RetIslrBase { get; set; }

    public decimal? RetIslrAlicuota { get; set; }

    public decimal RetIslrMonto { get; set; }

    public decimal? RetIslrSustraendo { get; set; }

    public int? RetIslrCorrelativoNumero { get; set; }

    public string? RetIslrCorrelativoString { get; set; }

    public string? NombresSimpleCliente { get; set; }

    public int? TokenArchivoPrincipal { get; set; }

    /// <summary>
    /// 0 = no se ha solicitado aún
    /// 1 = se ha solicitado un pago electrónico
    /// 2 = se ha abierto la sesión de pago electrónico para el cliente
    /// 3 = la venta se ha pagado exitosamente por medios electrónicos
    /// 4 = el cliente ha abandonado la sesión de pago electrónico sin completar el proceso
    /// 5 = se ha cancelado la sesión de pago electrónico por el encargado de caja
    /// </summary>
    public byte PagoElectronicoSolicitado { get; set; }

    public int? IdDespacho { get; set; }

    public DateTime? FechaEntregaPedido { get; set; }

    public string Transportista { get; set; } = null!;

    /// <summary>
    /// obtenemos este campo de la nuevo plataforma voides
    /// </summary>
    public string? CodigoMembresia { get; set; }

    public decimal? TotalUnidadesSimples { get; set; }

    public decimal? TotalUnidadesCompuestas { get; set; }

    public decimal? TotalUnidadesKilos { get; set; }

    public decimal? TotalUnidadesLibras { get; set; }

    public decimal? TotalUnidadesM2 { get; set; }

    public decimal? TotalUnidadesM3 { get; set; }

    public decimal? TotalUnidadesLitros { get; set; }

    public decimal? TotalUnidadesServicios { get; set; }

    /// <summary>
    /// 0 = no
    /// 1 = normal
    /// 2 = por separado
    /// </summary>
    public int ModalidadPropina { get; set; }

    /// <summary>
    /// Monto siempre en la moneda de nuestras unidades curiosamente
    /// </summary>
    public decimal MontoPropina { get; set; }

    public int? Bultos { get; set; }

    public bool TieneGuiaDespacho { get; set; }

    public int? GuiaDespacho { get; set; }

    public decimal Flete { get; set; }

    public string? MonedaExtranjeraMercado { get; set; }

    public bool DeliveryActivo { get; set; }

    public decimal DeliveryMontoEmpresa { get; set; }

    public decimal DeliveryMontoTransportista { get; set; }

    public string? IdDepositoMvc { get; set; }

    public int? IdTrasladoMvc { get; set; }

    public DateTime? FechaEntregaPedidoHasta { get; set; }

    /// <summary>
    /// Compared against MonedaExtranjeraUtilizada with string !=, which is ordinal and
    /// case-sensitive. When the two match, no division happens. When this is null and
    /// MonedaExtranjeraUtilizada is set, they count as different and the amount is divided.
    /// </summary>
    public string? MonedaTransaccion { get; set; }

    public bool DeliveryEnRenglones { get; set; }

    public int? IdEstadia { get; set; }

    public DateTime? IdNoche { get; set; }

    public string? IdInmueble { get; set; }

    public string? IdLocal { get; set; }

    public Guid? GlobalId { get; set; }

    public bool DeliveryPorLaCasa { get; set; }

    public decimal CostoMerma { get; set; }

    public string? Vehiculo { get; set; }

    public string? PropinaMonedaExtranjera { get; set; }

    public decimal? PropinaMonedaTasaDeCambio { get; set; }

    public int? CorrelativoDia { get; set; }

    public string? DeliveryInstruccionesTransportista { get; set; }

    public string? EmailClienteDef { get; set; }

    public bool? Entregado { get; set; }

    public DateTime? EntregadoFecha { get; set; }

    public string? EntregadoPor { get; set; }

    public bool EsDocumentoManual { get; set; }

    public bool PedidoIniciado { get; set; }

    public string? PedidoIniciadoPor { get; set; }

    public DateTime? PedidoIniciadoFecha { get; set; }

    public bool ValidacionIniciada { get; set; }

    public string? ValidacionIniciadaPor { get; set; }

    public DateTime? ValidacionIniciadaFecha { get; set; }

    public bool DespachoIniciado { get; set; }

    public string? DespachoIniciadoPor { get; set; }

    public DateTime? DespachoIniciadoFecha { get; set; }

    public string IdCajaOrigen { get; set; } = null!;

    public decimal? FactorM { get; set; }

    public decimal? FactorD { get; set; }

    public decimal? Margen { get; set; }

    public decimal? Markup { get; set; }

    public virtual ICollection<AjusteInventario> AjusteInventario { get; set; } = new List<AjusteInventario>();

    public virtual ClientesSedes? ClientesSedes { get; set; }

    public virtual CompaniasSede? CompaniasSede { get; set; }

    /// <summary>
    /// This is the only collection read by TieneDocumentoFiscal. It starts as an empty list, so if
    /// the related rows are not loaded that check returns false.
    /// </summary>
    public virtual ICollection<Documentos> Documentos { get; set; } = new List<Documentos>();

    public virtual Depositos? Depositos { get; set; }

    /// <summary>
    /// Declared non-null with a null! placeholder, so it holds a value only after the FormasDePago
    /// row matching FormaDePagoSugerido has been loaded or assigned.
    /// </summary>
    public virtual FormasDePago FormaDePagoSugeridoNavigation { get; set; } = null!;

    public virtual Personal IdUsuarioNavigation { get; set; } = null!;

    public virtual Inventarios? InvNavigation { get; set; }

    public virtual ICollection<MovimientoCaja> MovimientoCaja { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; } = new List<MovimientoCuenta>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    /// <summary>
    /// The currency conversions compare the string codes MonedaExtranjeraUtilizada and
    /// MonedaTransaccion directly, so they work even when this navigation and
    /// MonedaTransaccionNavigation are not loaded.
    /// </summary>
    public virtual Monedas? MonedaExtranjeraUtilizadaNavigation { get; set; }

    public virtual Monedas? MonedaTransaccionNavigation { get; set; }

    public virtual Monedas? PropinaMonedaExtranjeraNavigation { get; set; }

    public virtual Personal? TransportistaNavigation { get; set; }

    public virtual VentasPedidosWeb? VentasPedidosWeb { get; set; }

    public virtual ICollection<VentasImpuestos> VentasImpuestos { get; set; } = new List<VentasImpuestos>();

    /// <summary>
    /// Returns true as soon as one loaded document has Tipo 0, 5 or 6. For example, documents with
    /// Tipo values {1, 5} give true, and {1, 2} give false. A null collection falls through ?? to
    /// false, and so does an empty one, including when rows exist in the database but were not
    /// loaded.
    /// </summary>
    public bool TieneDocumentoFiscal => Documentos?.Any(s => s.Tipo is 0 or 5 or 6) ?? false;

    /// <summary>
    /// The stored total comes back unchanged when FactorDeCambioUtilizado is zero or below, or when
    /// MonedaExtranjeraUtilizada is blank. Otherwise it is divided by the factor only when
    /// MonedaExtranjeraUtilizada differs from MonedaTransaccion. For example, GranTotal 3600 with
    /// factor 36 and differing currencies gives 100. With the same numbers and matching currencies
    /// it stays 3600. Decimal division keeps any fractional remainder, because nothing rounds the
    /// result here.
    /// </summary>
    public decimal GranTotalSegunTasaDeCambio => FactorDeCambioUtilizado <= 0 || string.IsNullOrWhiteSpace(MonedaExtranjeraUtilizada) ? GranTotal : (MonedaExtranjeraUtilizada != MonedaTransaccion ? GranTotal / FactorDeCambioUtilizado : GranTotal);
    /// <summary>
    /// Applies exactly the same checks and division as GranTotalSegunTasaDeCambio, but to Neto, so
    /// a change to one rule must be made in both. For example, Neto 720 with factor 36 and
    /// differing currencies gives 20.
    /// </summary>
    public decimal MontoNetoSegunTasaDeCambio => FactorDeCambioUtilizado <= 0 || string.IsNullOrWhiteSpace(MonedaExtranjeraUtilizada) ? Neto : (MonedaExtranjeraUtilizada != MonedaTransaccion ? Neto / FactorDeCambioUtilizado : Neto);
}
