/*
 * Mutable record with no behavior that sits on the referenced side of many relationships: each
 * collection is the inverse of a Monedas reference property on another record type. Where one type
 * holds several such references, this class keeps one collection per reference, named after that
 * reference, so the same row can appear in more than one collection. All collections start as
 * empty lists and are virtual.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

using System;
using System.Collections.Generic;

public class Monedas
{
    public string IdMoneda { get; set; } = null!;

    public string Simbolo { get; set; } = null!;

    /// <summary>
    /// FactorConversion is nullable, while FactorConversionAlternativo and both
    /// FactorConversionMercadoActual values are not and read 0 on a new instance;
    /// UsarFactorConversionAlternativoValorProductos is only a flag, and the class itself does not
    /// choose between factors.
    /// </summary>
    public decimal? FactorConversion { get; set; }

    /// <summary>
    /// MonedaLocal and MonedaExtranjera are bytes, not bools, so filters compare numeric values;
    /// nothing in this class relates the two.
    /// </summary>
    public byte MonedaLocal { get; set; }

    public byte MonedaExtranjera { get; set; }

    public decimal? Minimo { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public decimal FactorConversionAlternativo { get; set; }

    public bool UsarFactorConversionAlternativoValorProductos { get; set; }

    public bool MonedaParaImportaciones { get; set; }

    public decimal FactorConversionMercadoActual { get; set; }

    /// <summary>
    /// Non-nullable DateTime, so it reads DateTime.MinValue until set.
    /// </summary>
    public DateTime FactorConversionMercadoFecha { get; set; }

    public decimal FactorConversionMercadoActual2 { get; set; }

    public virtual ICollection<AjusteInventario> AjusteInventario { get; set; } = new List<AjusteInventario>();

    public virtual ICollection<Cajas> Cajas { get; set; } = new List<Cajas>();

    public virtual ICollection<Companias> Companias { get; set; } = new List<Companias>();

    /// <summary>
    /// Compras contributes two collections, the inverses of two distinct currency references; the
    /// same pattern repeats below for MovimientoCaja, MovimientoInventarioA, PagosNotificados,
    /// Precios and Ventas.
    /// </summary>
    public virtual ICollection<Compras> ComprasMonedaExtranjeraNavigation { get; set; } = new List<Compras>();

    public virtual ICollection<Compras> ComprasMonedaTransaccionNavigation { get; set; } = new List<Compras>();

    public virtual ICollection<CuentasBancos> CuentasBancos { get; set; } = new List<CuentasBancos>();

    public virtual ICollection<FormasDePago> FormasDePago { get; set; } = new List<FormasDePago>();

    public virtual ICollection<ItemCompuestoDetalle> ItemCompuestoDetalle { get; set; } = new List<ItemCompuestoDetalle>();

    public virtual ICollection<Items> Items { get; set; } = new List<Items>();

    public virtual ICollection<ItemsComisionesVentas> ItemsComisionesVentas { get; set; } = new List<ItemsComisionesVentas>();

    public virtual ICollection<ItemsEnvasados> ItemsEnvasados { get; set; } = new List<ItemsEnvasados>();

    public virtual ICollection<ItemsUnidadesInv> ItemsUnidadesInv { get; set; } = new List<ItemsUnidadesInv>();

    public virtual ICollection<ItemsUnidadesInvCapas> ItemsUnidadesInvCapas { get; set; } = new List<ItemsUnidadesInvCapas>();

    public virtual ICollection<JornadaCaja> JornadaCaja { get; set; } = new List<JornadaCaja>();

    public virtual ICollection<MovimientoBancos> MovimientoBancos { get; set; } = new List<MovimientoBancos>();

    /// <summary>
    /// These three are the inverses of MovimientoCaja.MonedaExtranjeraNavigation,
    /// MonedaExtranjeraTransaccionOrigenNavigation and MonedaTransaccionNavigation; a movement
    /// whose three codes name the same currency appears in all three collections of that one
    /// Monedas.
    /// </summary>
    public virtual ICollection<MovimientoCaja> MovimientoCajaMonedaExtranjeraNavigation { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCaja> MovimientoCajaMonedaExtranjeraTransaccionOrigenNavigation { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCaja> MovimientoCajaMonedaTransaccionNavigation { get; set; } = new List<MovimientoCaja>();

    public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; } = new List<MovimientoCuenta>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioAExtMonedaCostoNavigation { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioAMonedaTransaccionNavigation { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<PagosNotificados> PagosNotificadosMonedaNavigation { get; set; } = new List<PagosNotificados>();

    public virtual ICollection<PagosNotificados> PagosNotificadosTasaDeCambioMonedaNavigation { get; set; } = new List<PagosNotificados>();

    public virtual ICollection<Precios> PreciosMonedaExtranjeraNavigation { get; set; } = new List<Precios>();

    public virtual ICollection<Precios> PreciosMonedaTransaccionNavigation { get; set; } = new List<Precios>();

    public virtual ICollection<RequisicionCompras> RequisicionCompras { get; set; } = new List<RequisicionCompras>();

    public virtual ICollection<TercerosEquiposVendidos> TercerosEquiposVendidos { get; set; } = new List<TercerosEquiposVendidos>();

    public virtual ICollection<Ventas> VentasMonedaExtranjeraUtilizadaNavigation { get; set; } = new List<Ventas>();

    public virtual ICollection<Ventas> VentasMonedaTransaccionNavigation { get; set; } = new List<Ventas>();

    public virtual ICollection<Ventas> VentasPropinaMonedaExtranjeraNavigation { get; set; } = new List<Ventas>();
}
