/*
 * VistaCierreDeCaja carries one cash-box movement with its amounts, currencies, payment form and
 * bank details. From these it derives a short label in Concepto and the currency used for closing
 * in MonedaParaCierre. Both derived members have no setter and are recomputed on every read.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class VistaCierreDeCaja
{
    public int IdMovimiento { get; set; }
    public string IdCaja { get; set; } = null!;
    public bool EsImpuestoPago { get; set; }
    public bool Entrada { get; set; }
    public byte Segmento { get; set; }
    public DateTime Fecha { get; set; }
    public bool? DireccionFondoEsCero { get; set; }
    public bool? EsCompra { get; set; }
    public bool? NoEsCompra { get; set; }
    public string? Descripcion { get; set; }
    public string IdCompania { get; set; } = null!;
    public int? IdJornada { get; set; }
    public string IdSedeCompania { get; set; } = null!;
    public bool? IdVentaF { get; set; }
    public string IdFormaDePago { get; set; } = null!;
    public int? FactorMonto { get; set; }
    public string? CpoDescripcionCompra { get; set; }
    public string? CpoConceptoMc { get; set; }
    public string? CpoDescripcionPc { get; set; }
    public string MonedaTransaccion { get; set; } = null!;
    public string? MonedaExtranjera { get; set; }
    public string SimboloMoneda { get; set; } = null!;
    public decimal Monto { get; set; }
    public decimal? MontoMonedaExtranjera { get; set; }
    public string? InfoAdic { get; set; }
    public string? IdPuntoVenta { get; set; }
    public bool Anulado { get; set; }
    public DateTime? FechaAnulacion { get; set; }
    public bool? Fisico { get; set; }
    public int? IdMovimientoBanco { get; set; }
    public string? DescripcionFormaDePago { get; set; }
    public int? DireccionFondo { get; set; }
    public string? OcidOperacionCaja { get; set; }
    public string? IdOperacionCaja { get; set; }
    public string? CuentaBancariaDestinoPunto { get; set; }
    public decimal? PuntoComision { get; set; }
    public decimal? PuntoRetencionIslr { get; set; }
    public string? PuntoConceptoRetencionIslr { get; set; }
    public int? PuntoHorasDisponibilidad { get; set; }
    public string? CuentaBancariaDestinoTrf { get; set; }
    public decimal? MontoParaCierre { get; set; }
    public bool? BancoEsPuntoDeVenta { get; set; }
    public bool? BancoEsCash { get; set; }
    public bool? BancoEsTransferencia { get; set; }
    public int? SeccionCierre { get; set; }
    public string? MonedaExtranjeraTransaccionOrigen { get; set; }
    public decimal? MonedaExtranjeraTransaccionOrigenFactorCambio { get; set; }
    public string? MonedaExtranjeraTransaccionOrigenFactorSimbolo { get; set; }
    /// <summary>
    /// Concepto adds the prefix "Imp " when EsImpuestoPago is true, then takes the first non-null
    /// of CpoDescripcionCompra, CpoConceptoMc, CpoDescripcionPc, InfoAdic and Descripcion. An empty
    /// string is not null, so it wins and gives a blank label. If all five are null, Segmento 1
    /// gives "Dev Del" when Entrada is false and "Deliv" when it is true, before IdVentaF is
    /// checked. Otherwise IdVentaF true gives "Dev" or "Fact", and anything else gives "Rev" or
    /// "Venta". For example, EsImpuestoPago true, Entrada true, Segmento 2 and IdVentaF null give
    /// "Imp Venta".
    /// </summary>
    public string Concepto =>
        (EsImpuestoPago ? "Imp " : "") +
        (CpoDescripcionCompra ??
            CpoConceptoMc ??
            CpoDescripcionPc ??
            InfoAdic ??
            Descripcion ??
            (!Entrada
                ? Segmento == 1
                    ? "Dev Del"
                    : IdVentaF == true
                    ? "Dev"
                    : "Rev"
                : Segmento == 1 ? "Deliv" : IdVentaF == true ? "Fact" : "Venta"));


    /// <summary>
    /// Returns MonedaExtranjera when it is not null; a row with a null MonedaExtranjera falls back
    /// to MonedaTransaccion.
    /// </summary>
    public string MonedaParaCierre => MonedaExtranjera ?? MonedaTransaccion;
    /// <summary>
    /// ToString returns the label, so a row shown in a list or debugger displays Concepto.
    /// </summary>
    public override string ToString() => Concepto;
}
