/*
 * Records a goods receipt from a supplier: document data and totals, currency and exchange factor,
 * validation and void state, import costs and duties, and web sync fields. It links to sources
 * such as adjustments, sales, transfers and other receipts or issues, and to the vehicle, driver,
 * inventory and company site involved. Every amount is stored as given and this class computes no
 * total. Whoever changes SubTotal, the charges, the discount or the taxes must also set GranTotal.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class IngresoMercancia
{
    public int IdIngreso { get; set; }

    public string IdProveedor { get; set; } = null!;

    public decimal SubTotal { get; set; }

    public decimal CargosImponibles { get; set; }

    public decimal CargosNoImponibles { get; set; }

    public decimal OtroDescuento { get; set; }

    public decimal Impuestos { get; set; }

    public decimal GranTotal { get; set; }

    /// <summary>
    /// MovimientoRealizado, Anulado, Borrador and TieneImagen are bytes, while EsProduccion and
    /// EsMerma further down are bools. Flag checks need the right type for each field.
    /// </summary>
    public byte MovimientoRealizado { get; set; }

    public string IdUsuario { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public string Documento { get; set; } = null!;

    public string Observaciones { get; set; } = null!;

    public byte Anulado { get; set; }

    /// <summary>
    /// AnuladoPor is typed non-nullable yet starts as null on a new instance, while FechaValidacion
    /// and FechaAnulacion are nullable. Code must assign AnuladoPor before relying on its non-null
    /// type.
    /// </summary>
    public string AnuladoPor { get; set; } = null!;

    public DateTime? FechaValidacion { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public int TipoEntrada { get; set; }

    public DateTime? Vence { get; set; }

    public int CotizarEn { get; set; }

    public int ModoMostrarDivisa { get; set; }

    public string? MonedaExtranjeraUtilizada { get; set; }

    /// <summary>
    /// FactorDeCambioUtilizado is a non-nullable decimal, so it reads zero until set, while
    /// MonedaExtranjeraUtilizada may be null.
    /// </summary>
    public decimal FactorDeCambioUtilizado { get; set; }

    public byte Borrador { get; set; }

    public string? IdCompania { get; set; }

    public string? NumeroControl { get; set; }

    public string? Categoria { get; set; }

    public string? Estacion { get; set; }

    public byte? RenglonesArchivados { get; set; }

    public string? Optimizacion { get; set; }

    public string NumeroPedido { get; set; } = null!;

    public byte TieneImagen { get; set; }

    public string? AwebPuntoDestino { get; set; }

    public DateTime? AwebUltimaConexion { get; set; }

    public byte? AwebCompleto { get; set; }

    public int? AwebCodigoMovimiento { get; set; }

    public DateTime? FechaDoc { get; set; }

    /// <summary>
    /// Rwvs is a non-nullable byte array that starts as null until assigned.
    /// </summary>
    public byte[] Rwvs { get; set; } = null!;

    public int? IdIngresoProductos { get; set; }

    public int? IdMovimientoAnulado { get; set; }

    /// <summary>
    /// IdMovProd and IdMovimientoAnulado are nullable ids with matching EgresoMercancia references
    /// further down. A receipt may therefore point to neither, one or both.
    /// </summary>
    public int? IdMovProd { get; set; }

    /// <summary>
    /// IdMovimientoComplemento points back to another IngresoMercancia, and
    /// InverseIdMovimientoComplementoNavigation holds the receipts pointing to this one, so
    /// receipts can chain.
    /// </summary>
    public int? IdMovimientoComplemento { get; set; }

    public string? ImpNumeroPlanilla { get; set; }

    public DateTime? ImpFechaPlanilla { get; set; }

    public string ImpCodigoAgenteAduanal { get; set; } = null!;

    public decimal ImpComisionAgenteAduanal { get; set; }

    public decimal ImpPctComisionAgenteAduanal { get; set; }

    public decimal ImpGastoAdmAgente { get; set; }

    public decimal ImpGastoTranspTerrestreAgente { get; set; }

    public decimal ImpOtrosGastosImponiblesAgente { get; set; }

    public decimal ImpOtrosGastosExentos { get; set; }

    public byte ExtCostoModalidad { get; set; }

    /// <summary>
    /// The four ExtCostoUnitario fields are nullable decimals, so null means no value and differs
    /// from zero. The other import amounts are non-nullable and read zero when unset.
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

    /// <summary>
    /// ImpLiquidacionExento and ImpAacrActivo are byte flags, not bools.
    /// </summary>
    public byte ImpLiquidacionExento { get; set; }

    public byte ImpAacrActivo { get; set; }

    public decimal ImpAacrCalculados { get; set; }

    public decimal ImpAacrAlmacen { get; set; }

    public decimal ImpAacrTimbreFiscal { get; set; }

    public decimal ImpAacrOtros { get; set; }

    public string? Inv { get; set; }

    public string? IdSedeCompania { get; set; }

    /// <summary>
    /// IdLoteTransporte has no object reference in this class, unlike IdTrasladoOrigen,
    /// IdAjusteOrigen and IdVentaOrigen.
    /// </summary>
    public int? IdLoteTransporte { get; set; }

    public int? IdTrasladoOrigen { get; set; }

    public int ImportacionModalidad { get; set; }

    public bool EsProduccion { get; set; }

    public string? IdConductor { get; set; }

    public string? IdPlaca { get; set; }

    public bool EsMerma { get; set; }

    public decimal ImpOtrosGastos { get; set; }

    public string? MonedaTransaccion { get; set; }

    public int? IdAjusteOrigen { get; set; }

    public int? IdVentaOrigen { get; set; }

    public int? MotivoPrincipal { get; set; }

    public virtual CompaniasSede? CompaniasSede { get; set; }

    public virtual AjusteInventario? IdAjusteOrigenNavigation { get; set; }

    public virtual TransporteVehiculosConductores? IdConductorNavigation { get; set; }

    public virtual EgresoMercancia? IdMovProdNavigation { get; set; }

    public virtual EgresoMercancia? IdMovimientoAnuladoNavigation { get; set; }

    public virtual IngresoMercancia? IdMovimientoComplementoNavigation { get; set; }

    public virtual TransporteVehiculos? IdPlacaNavigation { get; set; }

    public virtual Proveedores IdProveedorNavigation { get; set; } = null!;

    public virtual TrasladoMercancia? IdTrasladoOrigenNavigation { get; set; }

    public virtual Ventas? IdVentaOrigenNavigation { get; set; }

    /// <summary>
    /// The two EgresoMercancia lists are distinct collections, one for each reverse link. Like
    /// every collection here, they start empty.
    /// </summary>
    public virtual ICollection<EgresoMercancia> EgresoMercanciaIdMovProdNavigation { get; set; } = new List<EgresoMercancia>();

    public virtual ICollection<EgresoMercancia> EgresoMercanciaIdMovimientoAnuladoNavigation { get; set; } = new List<EgresoMercancia>();

    public virtual ICollection<IngresoMercanciaPunto> IngresoMercanciaPunto { get; set; } = new List<IngresoMercanciaPunto>();

    public virtual Inventarios? InvNavigation { get; set; }

    public virtual ICollection<IngresoMercancia> InverseIdMovimientoComplementoNavigation { get; set; } = new List<IngresoMercancia>();

    public virtual Monedas? MonedaTransaccionNavigation { get; set; }

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual TiposMotivosAjuste? MotivoPrincipalNavigation { get; set; }

    public virtual ICollection<OrdenServicios> OrdenServicios { get; set; } = new List<OrdenServicios>();

    public virtual ICollection<TransformacionesMateriaPrima> TransformacionesMateriaPrima { get; set; } = new List<TransformacionesMateriaPrima>();
}
