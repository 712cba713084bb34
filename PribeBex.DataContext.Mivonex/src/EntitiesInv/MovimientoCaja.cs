/*
 * Mutable record with no behavior that links to a sale, a purchase, an account movement and a cash
 * session through nullable integer ids, each beside a navigation property of the matching type.
 * Monto, Fecha and RealizadoPor are non-nullable, so a new instance holds 0, DateTime.MinValue and
 * null until assigned. The three Monedas references correspond to the three MovimientoCaja
 * collections on Monedas.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

using System;

public class MovimientoCaja
{
    public int IdMovimiento { get; set; }

    public string? IdCaja { get; set; }

    public int? IdVenta { get; set; }

    /// <summary>
    /// IdMovimientoCuenta pairs with IdMovimientoCuentaNavigation, the inverse of
    /// MovimientoCuenta.MovimientoCaja; IdJornada likewise pairs with IdJornadaNavigation and
    /// JornadaCaja.MovimientoCaja.
    /// </summary>
    public int? IdMovimientoCuenta { get; set; }

    public int? IdCuenta { get; set; }

    public int? IdEntrada { get; set; }

    public string? IdFormaDePago { get; set; }

    public string? IdBanco { get; set; }

    public string? IdTarjeta { get; set; }

    public string? Documento { get; set; }

    public string? InfoAdic { get; set; }

    public decimal Monto { get; set; }

    public DateTime Fecha { get; set; }

    public string RealizadoPor { get; set; } = null!;

    public string? Beneficiario { get; set; }

    public string? IdProveedor { get; set; }

    public string? IdOperacionCaja { get; set; }

    public int? IdJornada { get; set; }

    public string? IdCompania { get; set; }

    public string? Estacion { get; set; }

    public string? IdPuntoVenta { get; set; }

    public string? Cbdestino { get; set; }

    public int? IdMovimientoBanco { get; set; }

    public int? IdCompra { get; set; }

    public decimal? MontoPagadoVenta { get; set; }

    /// <summary>
    /// EsVuelto and Segmento are bytes, not bools, so tests against them compare numeric values.
    /// </summary>
    public byte EsVuelto { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? IdSedeCompania { get; set; }

    public int? IdLoteTransporte { get; set; }

    public bool Anulado { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public string? MonedaExtranjera { get; set; }

    public decimal? MontoMonedaExtranjera { get; set; }

    public int? LogRecargaNovared { get; set; }

    public bool CampoBancoTraducidoOk { get; set; }

    public int? CampoBancoAnterior { get; set; }

    /// <summary>
    /// Each AntesDeAnular amount shares its prefix with an amount declared earlier (Monto,
    /// MontoPagadoVenta, MontoMonedaExtranjera, MontoMonedaExtranjeraPagadoVenta); nothing in this
    /// class copies values between them.
    /// </summary>
    public decimal? MontoAntesDeAnular { get; set; }

    public decimal? MontoPagadoVentaAntesDeAnular { get; set; }

    public decimal? MontoMonedaExtranjeraAntesDeAnular { get; set; }

    public decimal? MonedaExtranjeraTasaDeCambio { get; set; }

    public decimal? MontoMonedaExtranjeraPagadoVenta { get; set; }

    public decimal? MontoMonedaExtranjeraPagadoVentaAntesDeAnular { get; set; }

    public byte Segmento { get; set; }
    public string MonedaTransaccion { get; set; } = null!;

    public bool EsImpuestoPago { get; set; }

    public int? IdEstadiaAbono { get; set; }

    public bool Entrada { get; set; }

    /// <summary>
    /// The Desvinculado codes are separate from IdVenta, IdCompra and IdMovimientoCuenta and have
    /// no navigation properties.
    /// </summary>
    public int? CodigoVentaDesvinculado { get; set; }

    public int? CodigoCompraDesvinculado { get; set; }

    public int? CodigoMovimientoCuentaDesvinculado { get; set; }

    public int? CodigoPagoCuentaDesvinculado { get; set; }
    /// <summary>
    /// Declared non-nullable but starts null through the null-forgiving initializer; it is the code
    /// value beside MonedaExtranjeraTransaccionOrigenNavigation.
    /// </summary>
    public string MonedaExtranjeraTransaccionOrigen { get; set; } = null!;

    public decimal? MonedaExtranjeraTransaccionOrigenFactorCambio { get; set; }

    public string? MedioRestringidoAutorizadoPor { get; set; }

    public bool CierreForzado { get; set; }

    public virtual Compras IdCompraNavigation { get; set; } = null!;

    public virtual JornadaCaja IdJornadaNavigation { get; set; } = null!;

    public virtual MovimientoCuenta IdMovimientoCuentaNavigation { get; set; } = null!;

    public virtual Ventas IdVentaNavigation { get; set; } = null!;

    public virtual Monedas MonedaExtranjeraNavigation { get; set; } = null!;

    public virtual Monedas MonedaExtranjeraTransaccionOrigenNavigation { get; set; } = null!;

    public virtual Monedas? MonedaTransaccionNavigation { get; set; }
}
