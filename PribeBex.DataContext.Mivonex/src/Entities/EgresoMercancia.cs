/*
 * Holds one EgresoMercancia document header: supplier, totals, status bytes, dates, currency
 * settings, import cost and customs amounts, transport ids and origin-document ids. Most nullable
 * ids are paired by name with a reference property, such as IdProveedor with
 * IdProveedorNavigation. The class also keeps eight collections of related objects, and each is an
 * empty List on a new instance. It references its own type both ways:
 * IdMovimientoComplementoNavigation points to one EgresoMercancia, and
 * InverseIdMovimientoComplementoNavigation holds many.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EgresoMercancia
{
    public int IdEgreso { get; set; }
    public string? IdProveedor { get; set; }
    /// <summary>
    /// SubTotal through GranTotal are nullable decimals. In C#, any arithmetic with a null decimal?
    /// gives null, so a sum over these is null if any one of them is unset.
    /// </summary>
    public decimal? SubTotal { get; set; }
    public decimal? CargosImponibles { get; set; }
    public decimal? CargosNoImponibles { get; set; }
    public decimal? OtroDescuento { get; set; }
    public decimal? Impuestos { get; set; }
    public decimal? GranTotal { get; set; }
    public byte? MovimientoRealizado { get; set; }
    public string? IdUsuario { get; set; }
    public DateTime? FechaCreacion { get; set; }
    /// <summary>
    /// Documento is non-nullable but starts as null via null!, so it reads null on a new instance
    /// until assigned.
    /// </summary>
    public string Documento { get; set; } = null!;
    public string? Observaciones { get; set; }
    public byte? Anulado { get; set; }
    public string? AnuladoPor { get; set; }
    public DateTime? FechaValidacion { get; set; }
    public DateTime? FechaAnulacion { get; set; }
    public int? TipoEntrada { get; set; }
    public DateTime? Vence { get; set; }
    public int CotizarEn { get; set; }
    public int ModoMostrarDivisa { get; set; }
    public string? MonedaExtranjeraUtilizada { get; set; }
    /// <summary>
    /// FactorDeCambioUtilizado is a non-nullable decimal and starts at 0 on a new instance.
    /// Dividing by it before it is set throws DivideByZeroException.
    /// </summary>
    public decimal FactorDeCambioUtilizado { get; set; }
    public byte Borrador { get; set; }
    public string? IdCompania { get; set; }
    public string? NumeroControl { get; set; }
    public string? Categoria { get; set; }
    public string? Estacion { get; set; }
    public byte? RenglonesArchivados { get; set; }
    public string? Optimizacion { get; set; }
    public string? NumeroPedido { get; set; }
    public byte TieneImagen { get; set; }
    /// <summary>
    /// AwebPuntoDestino is declared non-nullable but initialized with null!, so it holds null until
    /// assigned.
    /// </summary>
    public string AwebPuntoDestino { get; set; } = null!;
    public DateTime? AwebUltimaConexion { get; set; }
    public byte? AwebCompleto { get; set; }
    public int? AwebCodigoMovimiento { get; set; }
    public DateTime? FechaDoc { get; set; }
    public byte[]? Rwvs { get; set; }
    public int? IdIngresoProductos { get; set; }
    public int? IdMovimientoAnulado { get; set; }
    public int? IdMovProd { get; set; }
    public int? IdMovimientoComplemento { get; set; }
    public string? ImpNumeroPlanilla { get; set; }
    public DateTime? ImpFechaPlanilla { get; set; }
    public string? ImpCodigoAgenteAduanal { get; set; }
    /// <summary>
    /// The Imp amounts and percentages from here on are non-nullable decimals that start at 0, so
    /// an unset value cannot be told apart from a real zero.
    /// </summary>
    public decimal ImpComisionAgenteAduanal { get; set; }
    public decimal ImpPctComisionAgenteAduanal { get; set; }
    public decimal ImpGastoAdmAgente { get; set; }
    public decimal ImpGastoTranspTerrestreAgente { get; set; }
    public decimal ImpOtrosGastosImponiblesAgente { get; set; }
    public decimal ImpOtrosGastosExentos { get; set; }
    public byte ExtCostoModalidad { get; set; }
    /// <summary>
    /// These four ExtCostoUnitario values are nullable, unlike the surrounding Imp and Ext
    /// decimals, so an unset cost reads null rather than 0.
    /// </summary>
    public decimal? ExtCostoUnitarioFob { get; set; }
    public decimal? ExtCostoUnitarioFlete { get; set; }
    public decimal? ExtCostoUnitarioSeguro { get; set; }
    public decimal? ExtCostoUnitarioOtros { get; set; }
    public decimal ExtFactorCambioDef { get; set; }
    public decimal ImpValorAduana { get; set; }
    public decimal ImpPctArancel { get; set; }
    public decimal ImpMontoArancel { get; set; }
    public decimal ImpPctNac { get; set; }
    public decimal ImpMontoNac { get; set; }
    public decimal ImpPctNac2 { get; set; }
    public decimal ImpMontoNac2 { get; set; }
    public decimal ImpPctGastoAdmAgente { get; set; }
    public decimal ExtPorcentajeSeguro { get; set; }
    public int ImpClaseIliquidacion { get; set; }
    public byte ImpLiquidacionExento { get; set; }
    public byte ImpAacrActivo { get; set; }
    public decimal ImpAacrCalculados { get; set; }
    public decimal ImpAacrAlmacen { get; set; }
    public decimal ImpAacrTimbreFiscal { get; set; }
    public decimal ImpAacrOtros { get; set; }
    public string? Inv { get; set; }
    public string? IdSedeCompania { get; set; }
    public int? IdLoteTransporte { get; set; }
    public int? IdTrasladoOrigen { get; set; }
    public int ImportacionModalidad { get; set; }
    /// <summary>
    /// EsProduccion and EsMerma are plain bools and default to false on a new instance.
    /// </summary>
    public bool EsProduccion { get; set; }
    public string? IdConductor { get; set; }
    public string? IdPlaca { get; set; }
    public bool EsMerma { get; set; }
    public decimal ImpOtrosGastos { get; set; }
    public string? MonedaTransaccion { get; set; }
    public int? IdAjusteOrigen { get; set; }
    public int? IdVentaOrigen { get; set; }
    public int? MotivoPrincipal { get; set; }
    public virtual ICollection<EgresoMercanciaPunto> EgresoMercanciaPunto { get; set; } = new List<EgresoMercanciaPunto>();
    /// <summary>
    /// IngresoMercancia is reached through two separate collections here and through two single
    /// references further down, so the same type takes part in two distinct relationships.
    /// </summary>
    public virtual ICollection<IngresoMercancia> IngresoMercanciaIdMovProdNavigation { get; set; } = new List<IngresoMercancia>();
    public virtual ICollection<IngresoMercancia> IngresoMercanciaIdMovimientoAnuladoNavigation { get; set; } = new List<IngresoMercancia>();
    /// <summary>
    /// Holds the EgresoMercancia objects whose IdMovimientoComplementoNavigation refers back to
    /// this one; it is the reverse side of the self-reference below.
    /// </summary>
    public virtual ICollection<EgresoMercancia> InverseIdMovimientoComplementoNavigation { get; set; } = new List<EgresoMercancia>();
    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();
    public virtual ICollection<OrdenServicios> OrdenServicios { get; set; } = new List<OrdenServicios>();
    public virtual ICollection<OrdenServiciosDetalleInsumos> OrdenServiciosDetalleInsumos { get; set; } = new List<OrdenServiciosDetalleInsumos>();
    public virtual ICollection<TransformacionesMateriaPrima> TransformacionesMateriaPrima { get; set; } = new List<TransformacionesMateriaPrima>();
    public virtual CompaniasSede? CompaniasSede { get; set; }
    public virtual AjusteInventario? IdAjusteOrigenNavigation { get; set; }
    public virtual TransporteVehiculosConductores? IdConductorNavigation { get; set; }
    public virtual IngresoMercancia? IdMovProdNavigation { get; set; }
    public virtual IngresoMercancia? IdMovimientoAnuladoNavigation { get; set; }
    /// <summary>
    /// A single EgresoMercancia reference to this type itself, set through IdMovimientoComplemento;
    /// it is null when that id is not set.
    /// </summary>
    public virtual EgresoMercancia? IdMovimientoComplementoNavigation { get; set; }
    public virtual TransporteVehiculos? IdPlacaNavigation { get; set; }
    public virtual Proveedores? IdProveedorNavigation { get; set; }
    public virtual TrasladoMercancia? IdTrasladoOrigenNavigation { get; set; }
    public virtual Ventas? IdVentaOrigenNavigation { get; set; }
    public virtual Inventarios? InvNavigation { get; set; }
    public virtual Monedas? MonedaTransaccionNavigation { get; set; }
    public virtual TiposMotivosAjuste? MotivoPrincipalNavigation { get; set; }
}
