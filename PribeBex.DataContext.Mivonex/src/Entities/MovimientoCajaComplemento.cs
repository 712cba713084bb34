/*
 * Describes a cash movement with nearly the same columns as MovimientoCaja, including its voiding
 * and foreign-currency fields. It differs in four ways: Entrada is a byte, and it lacks the
 * Desvinculado code fields, CierreForzado and MedioRestringidoAutorizadoPor. Its only navigations
 * are the stay payment, the three currency roles and tax payments.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoCajaComplemento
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

    public decimal Monto { get; set; }

    public DateTime Fecha { get; set; }

    /// <summary>
    /// A byte, unlike the bool Entrada in MovimientoCaja, so values other than 0 and 1 can be
    /// stored; copying between the two classes needs an explicit conversion.
    /// </summary>
    public byte Entrada { get; set; }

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

    public string MonedaExtranjeraTransaccionOrigen { get; set; } = null!;

    public decimal? MonedaExtranjeraTransaccionOrigenFactorCambio { get; set; }

    /// <summary>
    /// IdVenta, IdCompra, IdJornada, IdCuenta and IdMovimientoCuenta are plain keys here, with no
    /// navigation to their records, so any join to sales, purchases or shifts must be made by the
    /// caller.
    /// </summary>
    public virtual GaaEstadiasAbonos? IdEstadiaAbonoNavigation { get; set; }

    public virtual Monedas MonedaExtranjeraNavigation { get; set; } = null!;

    public virtual Monedas MonedaExtranjeraTransaccionOrigenNavigation { get; set; } = null!;

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;

    /// <summary>
    /// Starts empty, so tax payments can be added without a null check.
    /// </summary>
    public virtual ICollection<PagosImpuestos> PagosImpuestos { get; set; } = new List<PagosImpuestos>();
}
