/*
 * Describes a currency record: a text code and symbol, several conversion factors, byte markers
 * for local and foreign use, and a large set of collections. Those collections hold the records of
 * many other types that refer to this currency. Each collection is created as an empty List, so
 * code can add to it or enumerate it before anything is loaded. Where one record type refers to a
 * currency in more than one role, it gets one collection per role, named after the referring
 * property. That way a single purchase, sale or cash movement can appear in several of this
 * currency's collections at once.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Monedas
{
    /// <summary>
    /// Text code of the currency; marked null! so the compiler treats it as non-nullable, yet it
    /// stays null until assigned.
    /// </summary>
    public string IdMoneda { get; set; } = null!;

    public string Simbolo { get; set; } = null!;

    /// <summary>
    /// Nullable, unlike the alternative and market factors below, so a row can carry no factor at
    /// all; readers have to handle null separately from zero.
    /// </summary>
    public decimal? FactorConversion { get; set; }

    /// <summary>
    /// Stored as a byte, not a bool, so any value from 0 to 255 can be saved and readers must agree
    /// on what nonzero means; the same holds for MonedaExtranjera below.
    /// </summary>
    public byte MonedaLocal { get; set; }

    public byte MonedaExtranjera { get; set; }

    /// <summary>
    /// Nullable, so a missing minimum (null) stays distinct from a minimum of 0.
    /// </summary>
    public decimal? Minimo { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Non-nullable, so a new instance reads 0 rather than null;
    /// UsarFactorConversionAlternativoValorProductos is a separate bool stored beside it.
    /// </summary>
    public decimal FactorConversionAlternativo { get; set; }

    public bool UsarFactorConversionAlternativoValorProductos { get; set; }

    public bool MonedaParaImportaciones { get; set; }

    public decimal FactorConversionMercadoActual { get; set; }

    /// <summary>
    /// A non-nullable DateTime, so an instance that was never given a date holds DateTime.MinValue,
    /// not null, and that value has to be checked before it is treated as a real date.
    /// </summary>
    public DateTime FactorConversionMercadoFecha { get; set; }

    /// <summary>
    /// A second market factor kept beside FactorConversionMercadoActual; both are non-nullable
    /// decimals that read 0 on a new instance.
    /// </summary>
    public decimal FactorConversionMercadoActual2 { get; set; }

    /// <summary>
    /// Replacing any of these collections with null removes the empty-list guarantee that
    /// navigation code relies on to add or iterate directly.
    /// </summary>
    public virtual ICollection<AjusteInventario> AjusteInventario { get; set; } = new List<AjusteInventario>();

    public virtual ICollection<BonificacionesPersonal> BonificacionesPersonal { get; set; } = new List<BonificacionesPersonal>();

    public virtual ICollection<Cajas> Cajas { get; set; } = new List<Cajas>();

    public virtual ICollection<ClientesCompanias> ClientesCompanias { get; set; } = new List<ClientesCompanias>();

    public virtual ICollection<ClientesCompaniasSede> ClientesCompaniasSede { get; set; } = new List<ClientesCompaniasSede>();

    public virtual ICollection<Companias> Companias { get; set; } = new List<Companias>();

    /// <summary>
    /// Compras refers to a currency in two roles, foreign currency and transaction currency, so
    /// there are two collections here. A purchase whose two fields both name this currency appears
    /// in both.
    /// </summary>
    public virtual ICollection<Compras> ComprasMonedaExtranjeraNavigation { get; set; } = new List<Compras>();

    public virtual ICollection<Compras> ComprasMonedaTransaccionNavigation { get; set; } = new List<Compras>();

    public virtual ICollection<CuentasBancos> CuentasBancos { get; set; } = new List<CuentasBancos>();

    public virtual ICollection<DeclaracionIva> DeclaracionIva { get; set; } = new List<DeclaracionIva>();

    public virtual ICollection<EgresoMercancia> EgresoMercancia { get; set; } = new List<EgresoMercancia>();

    public virtual ICollection<Financiamientos> Financiamientos { get; set; } = new List<Financiamientos>();

    public virtual ICollection<FormasDePago> FormasDePago { get; set; } = new List<FormasDePago>();

    public virtual ICollection<GaaCategoriaOcupacionPersonaPrecios> GaaCategoriaOcupacionPersonaPrecios { get; set; } = new List<GaaCategoriaOcupacionPersonaPrecios>();

    public virtual ICollection<GaaCategoriasInmueblesLocalesPrecios> GaaCategoriasInmueblesLocalesPrecios { get; set; } = new List<GaaCategoriasInmueblesLocalesPrecios>();

    public virtual ICollection<GaaEstadiaOcupacionPersonas> GaaEstadiaOcupacionPersonas { get; set; } = new List<GaaEstadiaOcupacionPersonas>();

    public virtual ICollection<GaaEstadias> GaaEstadias { get; set; } = new List<GaaEstadias>();

    public virtual ICollection<GaaEstadiasCuentas> GaaEstadiasCuentas { get; set; } = new List<GaaEstadiasCuentas>();

    public virtual ICollection<GaaInmueblesLocalesPrecios> GaaInmueblesLocalesPrecios { get; set; } = new List<GaaInmueblesLocalesPrecios>();

    public virtual ICollection<IngresoMercancia> IngresoMercancia { get; set; } = new List<IngresoMercancia>();

    public virtual ICollection<ItemCompuestoDetalle> ItemCompuestoDetalle { get; set; } = new List<ItemCompuestoDetalle>();

    public virtual ICollection<Items> Items { get; set; } = new List<Items>();

    public virtual ICollection<ItemsEnvasados> ItemsEnvasados { get; set; } = new List<ItemsEnvasados>();

    public virtual ICollection<ItemsUnidadesInv> ItemsUnidadesInv { get; set; } = new List<ItemsUnidadesInv>();

    public virtual ICollection<ItemsUnidadesInvCapas> ItemsUnidadesInvCapas { get; set; } = new List<ItemsUnidadesInvCapas>();

    public virtual ICollection<JornadaBancos> JornadaBancos { get; set; } = new List<JornadaBancos>();

    public virtual ICollection<JornadaCaja> JornadaCaja { get; set; } = new List<JornadaCaja>();

    public virtual ICollection<JornadaCajaSaldos> JornadaCajaSaldos { get; set; } = new List<JornadaCajaSaldos>();

    /// <summary>
    /// Pairs with MonedasDenominaciones.IdMonedaNavigation: each coin or note amount defined for
    /// this currency lands here.
    /// </summary>
    public virtual ICollection<MonedasDenominaciones> MonedasDenominaciones { get; set; } = new List<MonedasDenominaciones>();

    /// <summary>
    /// MonedasEscalas names a currency both as origin and as destination. This currency therefore
    /// has one collection for scales where it is the destination and another where it is the
    /// origin.
    /// </summary>
    public virtual ICollection<MonedasEscalas> MonedasEscalasIdMonedaDestinoNavigation { get; set; } = new List<MonedasEscalas>();

    public virtual ICollection<MonedasEscalas> MonedasEscalasIdMonedaOrigenNavigation { get; set; } = new List<MonedasEscalas>();

    public virtual ICollection<MovimientoBancos> MovimientoBancos { get; set; } = new List<MovimientoBancos>();

    /// <summary>
    /// Three collections each for MovimientoCajaComplemento and MovimientoCaja, matching their
    /// MonedaExtranjeraNavigation, MonedaExtranjeraTransaccionOrigenNavigation and
    /// MonedaTransaccionNavigation properties. A cash movement whose three currency fields share
    /// one code appears in all three collections.
    /// </summary>
    public virtual ICollection<MovimientoCajaComplemento> MovimientoCajaComplementoMonedaExtranjeraNavigation { get; set; } = new List<MovimientoCajaComplemento>();

    public virtual ICollection<MovimientoCajaComplemento> MovimientoCajaComplementoMonedaExtranjeraTransaccionOrigenNavigation { get; set; } = new List<MovimientoCajaComplemento>();

    public virtual ICollection<MovimientoCajaComplemento> MovimientoCajaComplementoMonedaTransaccionNavigation { get; set; } = new List<MovimientoCajaComplemento>();

    public virtual ICollection<MovimientoCaja> MovimientoCajaMonedaExtranjeraNavigation { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCaja> MovimientoCajaMonedaExtranjeraTransaccionOrigenNavigation { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCaja> MovimientoCajaMonedaTransaccionNavigation { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; } = new List<MovimientoCuenta>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioAExtMonedaCostoNavigation { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioAMonedaTransaccionNavigation { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<NbeNominas> NbeNominas { get; set; } = new List<NbeNominas>();

    public virtual ICollection<OrdenServicios> OrdenServiciosMonedaExtranjeraNavigation { get; set; } = new List<OrdenServicios>();

    public virtual ICollection<OrdenServicios> OrdenServiciosMonedaTransaccionNavigation { get; set; } = new List<OrdenServicios>();

    public virtual ICollection<OrdenServiciosPresupuesto> OrdenServiciosPresupuesto { get; set; } = new List<OrdenServiciosPresupuesto>();

    public virtual ICollection<PagosComisiones> PagosComisionesMonedaExtranjeraNavigation { get; set; } = new List<PagosComisiones>();

    public virtual ICollection<PagosComisiones> PagosComisionesMonedaTransaccionNavigation { get; set; } = new List<PagosComisiones>();

    public virtual ICollection<PagosCuenta> PagosCuenta { get; set; } = new List<PagosCuenta>();

    public virtual ICollection<PagosImpuestos> PagosImpuestos { get; set; } = new List<PagosImpuestos>();

    public virtual ICollection<PeriodosContables> PeriodosContables { get; set; } = new List<PeriodosContables>();

    public virtual ICollection<PosVirtualConfiguracionPlataformaPuntoDePago> PosVirtualConfiguracionPlataformaPuntoDePago { get; set; } = new List<PosVirtualConfiguracionPlataformaPuntoDePago>();

    public virtual ICollection<PosVirtualOperaciones> PosVirtualOperaciones { get; set; } = new List<PosVirtualOperaciones>();

    public virtual ICollection<Precios> PreciosMonedaExtranjeraNavigation { get; set; } = new List<Precios>();

    public virtual ICollection<Precios> PreciosMonedaTransaccionNavigation { get; set; } = new List<Precios>();

    public virtual ICollection<ProveedoresItem> ProveedoresItem { get; set; } = new List<ProveedoresItem>();

    public virtual ICollection<SaldosClientes> SaldosClientes { get; set; } = new List<SaldosClientes>();

    public virtual ICollection<SaldosPersonal> SaldosPersonal { get; set; } = new List<SaldosPersonal>();

    public virtual ICollection<SaldosProveedores> SaldosProveedores { get; set; } = new List<SaldosProveedores>();

    public virtual ICollection<TablaValoresLey> TablaValoresLey { get; set; } = new List<TablaValoresLey>();

    /// <summary>
    /// TasasDeCambio refers to a currency as its local side and as its foreign side, so one
    /// exchange-rate row shows up in both collections when both sides name this currency.
    /// </summary>
    public virtual ICollection<TasasDeCambio> TasasDeCambioMonedaExtranjeraNavigation { get; set; } = new List<TasasDeCambio>();

    public virtual ICollection<TasasDeCambio> TasasDeCambioMonedaLocalNavigation { get; set; } = new List<TasasDeCambio>();

    public virtual ICollection<VentasMetas> VentasMetas { get; set; } = new List<VentasMetas>();

    /// <summary>
    /// Ventas has three currency roles: the foreign currency used, the transaction currency and the
    /// tip's foreign currency. Each role is mirrored by one of these collections.
    /// </summary>
    public virtual ICollection<Ventas> VentasMonedaExtranjeraUtilizadaNavigation { get; set; } = new List<Ventas>();

    public virtual ICollection<Ventas> VentasMonedaTransaccionNavigation { get; set; } = new List<Ventas>();

    public virtual ICollection<Ventas> VentasPropinaMonedaExtranjeraNavigation { get; set; } = new List<Ventas>();
}
