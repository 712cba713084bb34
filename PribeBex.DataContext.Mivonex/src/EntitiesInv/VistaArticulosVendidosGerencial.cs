/*
 * Carries one sold-item row that joins sale header data with per-item quantities, costs, prices,
 * discounts, profit and tax. On top of the mapped columns it adds a display-currency layer: a
 * caller picks a currency through EstablecerMonedaMostrar, then reads
 * TotalMasImpuestoItemMonedaMostrar, which converts the item total with the sale's
 * FactorDeCambioUtilizado. The display currency is private state on each instance, and the first
 * conversion that runs while it is unset sets it to the company's local currency.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class VistaArticulosVendidosGerencial
{
    /// <summary>
    /// May be called with null; the next conversion then resets the display currency to
    /// MonedaLocalCompania.
    /// </summary>
    public void EstablecerMonedaMostrar(string monedaMostrar)
    {
        MonedaMostrar = monedaMostrar;
    }
    /// <summary>
    /// Private and unmapped, so it changes only through EstablecerMonedaMostrar or the fallback in
    /// MontoEnMonedaMostrar.
    /// </summary>
    [NotMapped]
    private string MonedaMostrar { get; set; }

    /// <summary>
    /// Read before any conversion and without EstablecerMonedaMostrar, this compares against null,
    /// so it is true only when MonedaTransaccion is also null.
    /// </summary>
    [NotMapped]
    public bool MonedaTransaccionEsMonedaMostrar => MonedaTransaccion == MonedaMostrar;

    [NotMapped]
    public bool MonedaExtranjeraEsMonedaMostrar => MonedaExtranjeraUtilizada == MonedaMostrar;

    /// <summary>
    /// The only converted amount in this class; a null TotalMasImpuestoItem counts as 0 before
    /// conversion, and the Ext columns play no part.
    /// </summary>
    [NotMapped]
    public decimal TotalMasImpuestoItemMonedaMostrar => MontoEnMonedaMostrar(TotalMasImpuestoItem ?? 0M);

    /// <summary>
    /// Uses the first rule that fits. The same currency returns the amount as is. A local-currency
    /// sale shown in its foreign currency is divided by the factor, for example 3600 / 36 = 100. A
    /// foreign sale shown in local currency is multiplied, for example 100 * 36 = 3600. Anything
    /// else, such as a third display currency, returns 0.
    /// </summary>
    private decimal MontoEnMonedaMostrar(decimal monto)
    {
        // Reading a converted property therefore also sets the display currency for later reads
        // when none was set.
        MonedaMostrar ??= MonedaLocalCompania;

        if (MonedaTransaccionEsMonedaMostrar) return monto;

        if (MonedaExtranjeraEsMonedaMostrar)
        {
            // A null MonedaTransaccionEsLocal counts as false. The factor test guards the
            // division, and with a factor of 0 or less control falls through to the
            // foreign-to-local test below.
            if ((MonedaTransaccionEsLocal ?? false) && FactorDeCambioUtilizado > 0)
            {
                return monto / FactorDeCambioUtilizado;
            }
        }

        // No factor test here, so a factor of 0 yields 0; a null MonedaTransaccionEsExtranjera
        // counts as false.
        if ((MonedaTransaccionEsExtranjera ?? false) && MonedaMostrar == MonedaLocalCompania)
        {
            return monto * FactorDeCambioUtilizado;
        }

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

    public int IdMovimientoInventario { get; set; }

    public string CpoCodigoitem { get; set; }

    public decimal CpoCant { get; set; }

    public string DescripcionItem { get; set; }

    public string MarcaItem { get; set; }

    public string MarcaItemDescripcion { get; set; }

    public string DepartamentoItem { get; set; }

    public string ClaseDepartamentoItem { get; set; }

    public string DescripcionDepartamentoItem { get; set; }

    public string DescripcionClaseDepartamentoItem { get; set; }

    public decimal? CostoTotalItemExt { get; set; }

    public decimal? CostoTotalItem { get; set; }

    public decimal? CostoCapTotalItemExt { get; set; }

    public decimal CostoCapTotalItem { get; set; }

    public decimal? PrecioTotalBrutoItemExt { get; set; }

    public decimal? PrecioTotalBrutoItem { get; set; }

    public decimal? DescuentoTotalItemExt { get; set; }

    public decimal? DescuentoTotalItem { get; set; }

    public decimal? TotalNetoItemExt { get; set; }

    public decimal? TotalNetoItem { get; set; }

    public decimal? TotalGananciaItemExt { get; set; }

    public decimal? TotalGananciaItem { get; set; }

    public decimal? TotalImpuestoItemExt { get; set; }

    public decimal? TotalImpuestoItem { get; set; }

    public decimal? TotalMasImpuestoItemExt { get; set; }

    public decimal? TotalMasImpuestoItem { get; set; }

    public byte? PrecioModificadoManualItem { get; set; }

    public string MonedaCostoItemExt { get; set; }

    public decimal? MonedaCostoFactorCambioExt { get; set; }
}
