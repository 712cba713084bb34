/*
 * Carries one sale row with header totals, dates, document numbers, costs and profit, and converts
 * six of its amounts into a currency the caller chooses. EstablecerMonedaMostrar sets that
 * currency. Each property ending in MonedaMostrar passes its amount through MontoEnMonedaMostrar,
 * which compares the transaction and foreign currencies with the display one and applies
 * FactorDeCambioUtilizado. If no currency was set, the first conversion sets it to
 * MonedaLocalCompania until EstablecerMonedaMostrar changes it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class VistaVentasGerencial
{
    public void EstablecerMonedaMostrar(string monedaMostrar)
    {
        MonedaMostrar = monedaMostrar;
    }
    /// <summary>
    /// Unmapped and private; null until set or until the first conversion fills it in.
    /// </summary>
    [NotMapped]
    private string MonedaMostrar { get; set; }

    /// <summary>
    /// Compares against the current MonedaMostrar, which is still null if neither a conversion nor
    /// the setter has run yet.
    /// </summary>
    [NotMapped]
    public bool MonedaTransaccionEsMonedaMostrar => MonedaTransaccion == MonedaMostrar;
    [NotMapped]
    public bool MonedaExtranjeraEsMonedaMostrar => MonedaExtranjeraUtilizada == MonedaMostrar;

    [NotMapped]
    public decimal SubTotalMonedaMostrar => MontoEnMonedaMostrar(SubTotal);

    [NotMapped]
    public decimal DescuentosMonedaMostrar => MontoEnMonedaMostrar(Descuentos);

    [NotMapped]
    public decimal NetoMonedaMostrar => MontoEnMonedaMostrar(Neto);

    /// <summary>
    /// Nullable sources are read as 0 before conversion, so a missing tax or pre-tax total shows as
    /// 0.
    /// </summary>
    [NotMapped]
    public decimal ImpuestosMonedaMostrar => MontoEnMonedaMostrar(ImpuestoAdeclarar ?? 0M);

    [NotMapped]
    public decimal GranTotalSinImpuestoMonedaMostrar => MontoEnMonedaMostrar(GranTotalSinImpuesto ?? 0M);

    [NotMapped]
    public decimal GranTotalMonedaMostrar => MontoEnMonedaMostrar(GranTotal);

    /// <summary>
    /// Rules in order. A display currency equal to the transaction currency returns the amount
    /// unchanged. A local sale shown in the foreign currency used is divided by the factor when the
    /// factor is positive, for example 500 / 25 = 20. A foreign sale shown in local currency is
    /// multiplied, for example 20 * 25 = 500. A non-positive factor on the divide path falls
    /// through to the multiply test.
    /// </summary>
    private decimal MontoEnMonedaMostrar(decimal monto)
    {
        MonedaMostrar ??= MonedaLocalCompania;

        if (MonedaTransaccionEsMonedaMostrar) return monto;

        if (MonedaExtranjeraEsMonedaMostrar)
        {
            if ((MonedaTransaccionEsLocal ?? false) && FactorDeCambioUtilizado > 0)
            {
                return monto / FactorDeCambioUtilizado;
            }
        }

        if ((MonedaTransaccionEsExtranjera ?? false) && MonedaMostrar == MonedaLocalCompania)
        {
            return monto * FactorDeCambioUtilizado;
        }

        // Amounts that fit no rule come back as 0 rather than as the original value, so such a row
        // adds nothing to a sum of these properties.
        return 0M;
    }

    public int IdVenta { get; set; }

    public string MonedaLocalCompania { get; set; }

    public string NombreCliente { get; set; }

    public string CodigoCliente { get; set; }

    public string Rifcliente { get; set; }

    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    public string Categoria { get; set; }

    public string GrupoCompaniaSede { get; set; }

    public string Usuario { get; set; }

    public string Vendedor { get; set; }

    public string VendedorNombre { get; set; }

    public string Cliente { get; set; }

    public DateTime FechaCreacion { get; set; }

    public DateTime? FechaValidacion { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public string Transportista { get; set; }

    public DateOnly? DiaCreacion { get; set; }

    public DateOnly? DiaValidacion { get; set; }

    public DateOnly? DiaAnulacion { get; set; }

    public byte VentaRealizada { get; set; }

    public byte Anulado { get; set; }

    public string AnuladoPor { get; set; }

    public byte Borrador { get; set; }

    public decimal SubTotal { get; set; }

    public decimal Descuentos { get; set; }

    public string MonedaTransaccion { get; set; }

    public decimal Neto { get; set; }

    public string NumeroDocumento { get; set; }

    public string PrefijoDocumento { get; set; }

    public string NumeroControl { get; set; }

    public bool? FacturaEmitida { get; set; }

    public decimal? ImpuestoAdeclarar { get; set; }

    public decimal MontoPropina { get; set; }

    public string MonedaExtranjeraUtilizada { get; set; }

    public decimal FactorDeCambioUtilizado { get; set; }

    public decimal DeliveryMontoEmpresa { get; set; }

    public decimal DeliveryMontoTransportista { get; set; }

    public decimal? TotalUnidadesSimples { get; set; }

    public decimal? TotalUnidadesKilos { get; set; }

    public decimal? TotalUnidadesLitros { get; set; }

    public decimal? TotalUnidadesM2 { get; set; }

    public decimal? TotalUnidadesServicios { get; set; }

    public decimal? TotalUnidadesM3 { get; set; }

    public decimal GranTotal { get; set; }

    public decimal CostoActual { get; set; }

    public decimal CostoCap { get; set; }

    public decimal CostoMerma { get; set; }

    public decimal? GranTotalSinImpuesto { get; set; }

    public decimal? UtilidadBruta { get; set; }

    public decimal? UtilidadBrutaMenosCap { get; set; }

    public bool? EsReverso { get; set; }

    public bool? PorCaja { get; set; }

    public bool? MonedaTransaccionEsLocal { get; set; }

    public bool? MonedaTransaccionEsExtranjera { get; set; }
}
