/*
 * Describes one cash-register movement: an amount and date in a transaction currency, optional
 * foreign-currency amounts and rates, and optional links to a sale, purchase, account payment,
 * account movement, JornadaCaja or stay payment. Voiding is recorded in the row itself: Anulado
 * and FechaAnulacion mark it, and the AntesDeAnular fields sit beside the live amounts. Three
 * separate Monedas navigations cover the transaction currency, the foreign currency and the origin
 * transaction's foreign currency, each matched by its own collection on Monedas.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoCaja
{
    public int IdMovimiento { get; set; }

    public string IdCaja { get; set; } = null!;

    public int? IdVenta { get; set; }

    public int? IdMovimientoCuenta { get; set; }

    public int? IdCuenta { get; set; }

    public int? IdEntrada { get; set; }

    public string? IdFormaDePago { get; set; }

    public string? IdBanco { get; set; }

    public string? IdTarjeta { get; set; }

    public string? Documento { get; set; }

    public string InfoAdic { get; set; } = null!;

    /// <summary>
    /// Non-nullable here, unlike Monto on bank movements, so every cash movement carries an amount,
    /// reading 0 when unset.
    /// </summary>
    public decimal Monto { get; set; }

    public DateTime Fecha { get; set; }

    public string? RealizadoPor { get; set; }

    public string? Beneficiario { get; set; }

    public string? IdProveedor { get; set; }

    public string? IdOperacionCaja { get; set; }

    public int? IdJornada { get; set; }

    public string IdCompania { get; set; } = null!;

    public string Estacion { get; set; } = null!;

    public string? IdPuntoVenta { get; set; }

    public string? Cbdestino { get; set; }

    public int? IdMovimientoBanco { get; set; }

    public int? IdCompra { get; set; }

    public decimal? MontoPagadoVenta { get; set; }

    public byte EsVuelto { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string IdSedeCompania { get; set; } = null!;

    public int? IdLoteTransporte { get; set; }

    public bool Anulado { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public string? MonedaExtranjera { get; set; }

    public decimal? MontoMonedaExtranjera { get; set; }

    public int? LogRecargaNovared { get; set; }

    public bool CampoBancoTraducidoOk { get; set; }

    public int? CampoBancoAnterior { get; set; }

    /// <summary>
    /// There is one nullable AntesDeAnular field for each live amount: Monto, MontoPagadoVenta,
    /// MontoMonedaExtranjera and MontoMonedaExtranjeraPagadoVenta.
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

    /// <summary>
    /// A bool here, whereas MovimientoCajaComplemento keeps Entrada as a byte, so copying between
    /// the two classes needs a conversion.
    /// </summary>
    public bool Entrada { get; set; }

    /// <summary>
    /// These four are plain ints with no navigation property, unlike IdVenta and IdCompra, so no
    /// related record is reachable from them through this class.
    /// </summary>
    public int? CodigoVentaDesvinculado { get; set; }

    public int? CodigoCompraDesvinculado { get; set; }

    public int? CodigoMovimientoCuentaDesvinculado { get; set; }

    public int? CodigoPagoCuentaDesvinculado { get; set; }

    public string MonedaExtranjeraTransaccionOrigen { get; set; } = null!;

    public decimal? MonedaExtranjeraTransaccionOrigenFactorCambio { get; set; }

    public string? MedioRestringidoAutorizadoPor { get; set; }

    public bool CierreForzado { get; set; }

    public virtual Compras? IdCompraNavigation { get; set; }

    /// <summary>
    /// Despite its name, this navigation is typed PagosCuenta, not an account type.
    /// </summary>
    public virtual PagosCuenta? IdCuentaNavigation { get; set; }

    public virtual GaaEstadiasAbonos? IdEstadiaAbonoNavigation { get; set; }

    public virtual JornadaCaja? IdJornadaNavigation { get; set; }

    public virtual MovimientoCuenta? IdMovimientoCuentaNavigation { get; set; }

    public virtual Ventas? IdVentaNavigation { get; set; }

    public virtual Monedas MonedaExtranjeraNavigation { get; set; } = null!;

    public virtual Monedas MonedaExtranjeraTransaccionOrigenNavigation { get; set; } = null!;

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;

    public virtual ICollection<PagosImpuestos> PagosImpuestos { get; set; } = new List<PagosImpuestos>();

    public virtual ICollection<PosvirtualVouchers> PosvirtualVouchers { get; set; } = new List<PosvirtualVouchers>();

    /// <summary>
    /// A collection of PosVirtualOperaciones, not a single key, even though its name reads like
    /// one.
    /// </summary>
    public virtual ICollection<PosVirtualOperaciones> IdPosVirtualOperacion { get; set; } = new List<PosVirtualOperaciones>();
}
