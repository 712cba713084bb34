/*
 * Records one ItemsEnvasados entry: a source position (Inv, IdItem, IdDeposito, IdUnidad,
 * ItemCapaCodigo) and a parallel *Envase position. It also holds cost, price, weight, tare,
 * optional hours, a price list and foreign-currency price data. Its two Cantidades navigations
 * match these two positions, and the nullable IdMovimientoInventario links an inventory movement
 * when one exists.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class ItemsEnvasados
{
    public int IdItemEnvasado { get; set; }

    public DateTime Fecha { get; set; }

    public string RealizadoPor { get; set; }

    public string Inv { get; set; }

    public string IdItem { get; set; }

    public string IdDeposito { get; set; }

    public string IdUnidad { get; set; }

    public string ItemCapaCodigo { get; set; }

    public string InvEnvase { get; set; }

    public string IdItemEnvase { get; set; }

    public string IdDepositoEnvase { get; set; }

    public string IdUnidadEnvase { get; set; }

    public string ItemCapaCodigoEnvase { get; set; }

    public string IdLista { get; set; }

    public decimal CostoUnitario { get; set; }

    public decimal PrecioUnitario { get; set; }

    /// <summary>
    /// Peso and Tara are stored as separate values; no net figure is derived in this class.
    /// </summary>
    public decimal Peso { get; set; }

    public decimal Tara { get; set; }

    public int? Horas { get; set; }

    public int? IdMovimientoInventario { get; set; }

    public bool Exento { get; set; }

    public int ClaseI { get; set; }

    public string ForzarGtin { get; set; }

    public string PrecioMonedaExtranjera { get; set; }

    /// <summary>
    /// The rate is nullable, so a currency code in PrecioMonedaExtranjera can be stored without a
    /// rate.
    /// </summary>
    public decimal? PrecioMonedaExtranjeraTasaCambio { get; set; }

    public string PrecioMonedaExtranjeraMercado { get; set; }

    public virtual Cantidades Cantidades { get; set; }

    public virtual Cantidades CantidadesNavigation { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; }

    public virtual Monedas PrecioMonedaExtranjeraNavigation { get; set; }
}
