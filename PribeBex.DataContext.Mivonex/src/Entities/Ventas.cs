/*
 * Represents one sale with its totals, status flags, currency, withholding, delivery and tip data,
 * plus references and collections of related records. Three members compute values.
 * TieneDocumentoFiscal searches Documentos. The two SegunTasaDeCambio properties divide Neto or
 * GranTotal by FactorDeCambioUtilizado when a foreign currency code is present. None of the three
 * has a setter, and each is recalculated on every read, so a change to Neto, GranTotal, the
 * factor, the currency code or Documentos shows up at once. Every collection starts as an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PribeBex.DataContext.Mivonex.Entities;

public class Ventas
{
    //Campos
    public int IdVenta { get; set; }
    public string IdCliente { get; set; }
    public decimal SubTotal { get; set; }
    public decimal Descuentos { get; set; }
    public decimal OtroDescuento { get; set; }
    /// <summary>
    /// The amount that MontoNetoSegunTasaDeCambio converts. It comes back unchanged when no
    /// conversion applies.
    /// </summary>
    public decimal Neto { get; set; }
    public decimal? BaseImponible { get; set; }
    public decimal Impuestos { get; set; }
    /// <summary>
    /// Likewise the source of GranTotalSegunTasaDeCambio.
    /// </summary>
    public decimal GranTotal { get; set; }
    public byte VentaRealizada { get; set; }
    public byte Borrador { get; set; }
    public string IdUsuario { get; set; }
    public DateTime FechaCreacion { get; set; }
    public DateTime? DiaCreacion { get; set; }
    public DateTime? FechaValidacion { get; set; }
    public DateTime? DiaValidacion { get; set; }
    public byte Anulado { get; set; }
    public string AnuladoPor { get; set; }
    public DateTime? FechaAnulacion { get; set; }
    public DateTime? DiaAnulacion { get; set; }
    public int CotizarEn { get; set; }
    public int ModoMostrarDivisa { get; set; }
    /// <summary>
    /// A null, empty or whitespace value turns off both currency conversions, whatever
    /// FactorDeCambioUtilizado holds.
    /// </summary>
    public string MonedaExtranjeraUtilizada { get; set; }
    /// <summary>
    /// The divisor in both SegunTasaDeCambio properties. Zero or negative values are skipped and
    /// the unconverted amount is returned, so those properties never divide by zero.
    /// </summary>
    public decimal FactorDeCambioUtilizado { get; set; }
    public byte PuntoDeVenta { get; set; }
    public string Notas { get; set; }
    public string DocumentoCompra { get; set; }
    public decimal CostoActual { get; set; }
    public decimal ExtCostoActual { get; set; }
    public string IdCompania { get; set; }
    public string RealizadoPor { get; set; }
    public string Categoria { get; set; }
    public byte EsNota { get; set; }
    public string DescripcionModoPago { get; set; }
    public int? MpidPlanilla { get; set; }
    public string Estacion { get; set; }
    public string EcPedido { get; set; }
    public byte EcEntregado { get; set; }
    public int? IdVentaAfectada { get; set; }
    public byte? VentaAfectadaNoEnDb { get; set; }
    public string SerialIfnoEnDb { get; set; }
    public byte? RenglonesArchivados { get; set; }
    public string Optimizacion { get; set; }
    /// <summary>
    /// Non-nullable, unlike most other dates here, so on a new instance it holds default(DateTime)
    /// until assigned.
    /// </summary>
    public DateTime Vencimiento { get; set; }
    public int? NumeroPedido { get; set; }
    public DateTime? FechaPedido { get; set; }
    public decimal? DescuentoPrP { get; set; }
    public byte CobroAdelantado { get; set; }
    public string Ambiente { get; set; }
    public string Mesa { get; set; }
    public string SerialIfproforma { get; set; }
    public string IdEstacion { get; set; }
    public int? VentanaOrigen { get; set; }
    public int? RazonAnulacion { get; set; }
    public string RazonAnulacionComentarios { get; set; }
    public byte[] Rwvs { get; set; }
    public string IdSede { get; set; }
    public string PrimerRenglon { get; set; }
    public string SeriePreferida { get; set; }
    public byte Nf { get; set; }
    public DateTime? MesCreacion { get; set; }
    public string ComprobanteRetencion { get; set; }
    public DateTime? FechaRegistroComprobanteRetencion { get; set; }
    public string ComprobanteRetencionRegistradoPor { get; set; }
    public byte ImpresoraFiscal { get; set; }
    public decimal? CostoProm { get; set; }
    public string Inv { get; set; }
    public string IdSedeCompania { get; set; }
    public int? IdLoteTransporte { get; set; }
    public string PacientePredeterminado { get; set; }
    public decimal CostoCap { get; set; }
    public string FormaDePagoSugerido { get; set; }
    public string RetIslrIdRetencion { get; set; }
    public int? RetIslrPersoneriaBeneficiario { get; set; }
    public int? RetIslrDomicilioBeneficiario { get; set; }
    public decimal? RetIslrBase { get; set; }
    public decimal? RetIslrAlicuota { get; set; }
    /// <summary>
    /// The only non-nullable RetIslr amount, so it defaults to zero while RetIslrBase,
    /// RetIslrAlicuota and RetIslrSustraendo default to null.
    /// </summary>
    public decimal RetIslrMonto { get; set; }
    public decimal? RetIslrSustraendo { get; set; }
    public int? RetIslrCorrelativoNumero { get; set; }
    public string RetIslrCorrelativoString { get; set; }
    public string NombresSimpleCliente { get; set; }
    public int? TokenArchivoPrincipal { get; set; }
    public byte PagoElectronicoSolicitado { get; set; }
    public int? IdDespacho { get; set; }
    public DateTime? FechaEntregaPedido { get; set; }
    public string Transportista { get; set; }
    public string CodigoMembresia { get; set; }
    public decimal? TotalUnidadesSimples { get; set; }
    public decimal? TotalUnidadesCompuestas { get; set; }
    public decimal? TotalUnidadesKilos { get; set; }
    public decimal? TotalUnidadesLibras { get; set; }
    public decimal? TotalUnidadesM2 { get; set; }
    public decimal? TotalUnidadesM3 { get; set; }
    public decimal? TotalUnidadesLitros { get; set; }
    public decimal? TotalUnidadesServicios { get; set; }
    public int ModalidadPropina { get; set; }
    public decimal MontoPropina { get; set; }
    public int? Bultos { get; set; }
    /// <summary>
    /// Indica que la venta tiene una Guía de Despacho
    /// </summary>
    public bool TieneGuiaDespacho { get; set; }
    /// <summary>
    /// Indica cual es la guía de despacho asociada a la venta
    /// </summary>
    public int? GuiaDespacho { get; set; }
    public decimal Flete { get; set; }
    public string MonedaExtranjeraMercado { get; set; }
    /// <summary>
    /// Indica si la venta fue generada para delivery o no
    /// </summary>
    public bool DeliveryActivo { get; set; }
    /// <summary>
    /// Indica cual será el monto que se le acreditará a la empresa al realizar un pedido delivery
    /// </summary>
    public decimal DeliveryMontoEmpresa { get; set; }
    /// <summary>
    /// Indica cual será el monto que se le acreditará al transportista al realizar un pedido delivery
    /// </summary>
    public decimal DeliveryMontoTransportista { get; set; }
    /// <summary>
    /// Indica en que deposito emboló la mercancía en la venta
    /// </summary>
    public string IdDepositoMvc { get; set; }
    public int? IdTrasladoMvc { get; set; }
    public DateTime? FechaEntregaPedidoHasta { get; set; }
    public string MonedaTransaccion { get; set; }
    /// <summary>
    /// Indica que el transportista embolará los ítems del pedido en la ubicación del cliente.<br />
    /// Si este campo es True, no serán creados los movimientos de salida de inventario en la venta ni se afectará la existencia.
    /// </summary>
    public bool DeliveryEnRenglones { get; set; }
    public int? IdEstadia { get; set; }
    /// <summary>
    /// Despite the Id prefix, this holds a nullable date and time, not a numeric key.
    /// </summary>
    public DateTime? IdNoche { get; set; }
    public string IdInmueble { get; set; }
    public string IdLocal { get; set; }
    public Guid? GlobalId { get; set; }
    public bool DeliveryPorLaCasa { get; set; }
    public decimal CostoMerma { get; set; }
    public string Vehiculo { get; set; }
    /// <summary>
    /// Indica la moneda extranjera en la cual se está emitiendo la propina en caso de que su modalidad no sea en moneda local
    /// </summary>
    public string PropinaMonedaExtranjera { get; set; }
    /// <summary>
    /// Indica la tasa de cambio utilizada el día que se realizó la venta en el caso de que haya moneda de transacción y la propina sea emitida en otra moneda extranjera distinta a ésta
    /// </summary>
    public decimal? PropinaMonedaTasaDeCambio { get; set; }
    public int? CorrelativoDia { get; set; }
    public string DeliveryInstruccionesTransportista { get; set; }
    public string EmailClienteDef { get; set; }
    public bool? Entregado { get; set; }
    public DateTime? EntregadoFecha { get; set; }
    public string EntregadoPor { get; set; }

    /// <summary>
    /// Indica si el documento asociado como de tipo 'Documento Fiscal', 'Documento Fiscal Extemporáneo' o 'Documento Fiscal Correccion'.
    /// </summary>
    public bool TieneDocumentoFiscal => Documentos?.Any(s => s.Tipo == 0 || s.Tipo == 5 || s.Tipo == 6) ?? false;


    /// <summary>
    /// Importe neto convertido según la tasa de cambio
    /// </summary>
    public decimal MontoNetoSegunTasaDeCambio
    {
        get
        {
            // Both conditions must hold. With a factor of 40 and a non-blank currency code, a Neto
            // of 1000 returns 25. With a factor of 0 or a blank code, Neto is returned as is.
            if (FactorDeCambioUtilizado > 0 && !string.IsNullOrWhiteSpace(MonedaExtranjeraUtilizada))
            {
                // Decimal division keeps the full quotient, so 1000 / 3 yields 333.333… to decimal
                // precision. This property applies no rounding.
                return Neto / FactorDeCambioUtilizado;

            }

            return Neto;
        }
    }

    /// <summary>
    /// Indica el gran total segun la tasa de cambio
    /// </summary>
    public decimal GranTotalSegunTasaDeCambio
    {
        get
        {
            // Uses the same test as MontoNetoSegunTasaDeCambio, so the two properties always agree
            // on whether to convert. A GranTotal of 1160 with a factor of 40 gives 29.
            if (FactorDeCambioUtilizado > 0 && !string.IsNullOrWhiteSpace(MonedaExtranjeraUtilizada))
            {
                return GranTotal / FactorDeCambioUtilizado;
            }

            return GranTotal;
        }
    }

    /// <summary>
    /// Not initialized here, so on a new instance every single reference below is null until
    /// assigned, unlike the collections further down.
    /// </summary>
    public virtual ClientesPacientes ClientesPacientes { get; set; }

    public virtual ClientesSedes ClientesSedes { get; set; }

    public virtual Membresias CodigoMembresiaNavigation { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }

    public virtual Depositos Depositos { get; set; }

    public virtual FormasDePago FormaDePagoSugeridoNavigation { get; set; }

    public virtual GaaEstadiasNoches GaaEstadiasNoches { get; set; }

    public virtual GuiasDespacho GuiaDespachoNavigation { get; set; }

    public virtual Despachos IdDespachoNavigation { get; set; }

    public virtual GaaEstadias IdEstadiaNavigation { get; set; }

    public virtual TrasladoMercancia IdTrasladoMvcNavigation { get; set; }

    /// <summary>
    /// Personal is referenced twice, here and by TransportistaNavigation. The two properties are
    /// independent and may point at different records.
    /// </summary>
    public virtual Personal IdUsuarioNavigation { get; set; }

    public virtual Inventarios InvNavigation { get; set; }

    public virtual MonedasMercados MonedaExtranjeraMercadoNavigation { get; set; }

    /// <summary>
    /// Monedas is referenced three times: here, by MonedaTransaccionNavigation and by
    /// PropinaMonedaExtranjeraNavigation. The sale, its transaction currency and its tip can
    /// therefore each hold a different currency record.
    /// </summary>
    public virtual Monedas MonedaExtranjeraUtilizadaNavigation { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; }

    public virtual Monedas PropinaMonedaExtranjeraNavigation { get; set; }

    public virtual CorrelativoSerie SeriePreferidaNavigation { get; set; }

    public virtual TablaRetencionesDetalle TablaRetencionesDetalle { get; set; }

    public virtual Personal TransportistaNavigation { get; set; }

    public virtual Vehiculos VehiculoNavigation { get; set; }

    public virtual VentasClienteOcasional VentasClienteOcasional { get; set; }

    public virtual VentasRazonDescuentosAplicados VentasRazonDescuentosAplicados { get; set; }

    public virtual VentasSiniestro VentasSiniestro { get; set; }

    /// <summary>
    /// Collections start as empty lists, so code can add to or enumerate them on a new sale without
    /// a null check.
    /// </summary>
    public virtual ICollection<AjusteInventario> AjusteInventario { get; set; } = new List<AjusteInventario>();

    public virtual ICollection<AtencionClientePaciente> AtencionClientePaciente { get; set; } = new List<AtencionClientePaciente>();

    public virtual ICollection<AwebCarritoPedidosCarritoVentas> AwebCarritoPedidosCarritoVentas { get; set; } = new List<AwebCarritoPedidosCarritoVentas>();

    public virtual ICollection<AwebCarritoPedidosVenta> AwebCarritoPedidosVenta { get; set; } = new List<AwebCarritoPedidosVenta>();

    public virtual ICollection<ColaImpresionFiscal> ColaImpresionFiscal { get; set; } = new List<ColaImpresionFiscal>();

    /// <summary>
    /// TieneDocumentoFiscal stops at the first item whose Tipo is 0, 5 or 6. An empty list gives
    /// false through Any. Setting this to null also gives false, through the null-conditional call
    /// and ?? false, rather than throwing.
    /// </summary>
    public virtual ICollection<Documentos> Documentos { get; set; } = new List<Documentos>();

    public virtual ICollection<EgresoMercancia> EgresoMercancia { get; set; } = new List<EgresoMercancia>();

    public virtual ICollection<GaaEstadias> GaaEstadias { get; set; } = new List<GaaEstadias>();

    /// <summary>
    /// This and the next collection share an element type but are separate lists, so an item added
    /// to one does not appear in the other.
    /// </summary>
    public virtual ICollection<GaaPreFacturacionArrendamiento> GaaPreFacturacionArrendamientoCodigoVentaInquilino2Navigation { get; set; } = new List<GaaPreFacturacionArrendamiento>();

    public virtual ICollection<GaaPreFacturacionArrendamiento> GaaPreFacturacionArrendamientoCodigoVentaInquilinoNavigation { get; set; } = new List<GaaPreFacturacionArrendamiento>();

    public virtual ICollection<IngresoMercancia> IngresoMercancia { get; set; } = new List<IngresoMercancia>();

    public virtual ICollection<Meliordenes> Meliordenes { get; set; } = new List<Meliordenes>();

    public virtual ICollection<MovimientoCaja> MovimientoCaja { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; } = new List<MovimientoCuenta>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<OrdenServiciosDetalleCuotas> OrdenServiciosDetalleCuotas { get; set; } = new List<OrdenServiciosDetalleCuotas>();

    public virtual ICollection<RenglonesQuitadosVenta> RenglonesQuitadosVenta { get; set; } = new List<RenglonesQuitadosVenta>();

    public virtual ICollection<VentasApv> VentasApv { get; set; } = new List<VentasApv>();

    public virtual ICollection<VentasImpuestos> VentasImpuestos { get; set; } = new List<VentasImpuestos>();

    public virtual ICollection<VentasMesa> VentasMesa { get; set; } = new List<VentasMesa>();

    public virtual ICollection<VentasMovimientosMesas> VentasMovimientosMesas { get; set; } = new List<VentasMovimientosMesas>();

    /// <summary>
    /// Two separate lists of VentasRelacionadas. Neither is derived from the other, so each must be
    /// filled on its own.
    /// </summary>
    public virtual ICollection<VentasRelacionadas> VentasRelacionadasIdVentaDestinoNavigation { get; set; } = new List<VentasRelacionadas>();

    public virtual ICollection<VentasRelacionadas> VentasRelacionadasIdVentaOrigenNavigation { get; set; } = new List<VentasRelacionadas>();

    public virtual ICollection<VentasTokens> VentasTokens { get; set; } = new List<VentasTokens>();

    /// <summary>
    /// Separate from the single ClientesPacientes reference above. This is a collection of the same
    /// entity type, and this class does not keep the two in step.
    /// </summary>
    public virtual ICollection<ClientesPacientes> ClientesPacientesNavigation { get; set; } = new List<ClientesPacientes>();
}
