/*
 * Per-inventory settings and figures for one item unit, identified by Inv, IdItem and IdUnidad. It
 * holds current, previous and average cost, availability flags per operation, sales and output
 * averages, stock limits, Iuiext cost fields, cost currency and rate, and a Cap percentage
 * setting. It links to its inventory, its item unit, its transaction currency and its
 * ItemsUnidadesInvCapas rows.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class ItemsUnidadesInv
{
    public string Inv { get; set; }

    public string IdItem { get; set; }

    public string IdUnidad { get; set; }

    public decimal CostoActual { get; set; }

    public decimal CostoAnterior { get; set; }

    public decimal CostoPromedio { get; set; }

    /// <summary>
    /// The availability flags are non-nullable bytes, so each reads 0 on a new row until set.
    /// </summary>
    public byte DisponibleVenta { get; set; }

    public byte DisponibleEntrada { get; set; }

    public byte DisponibleSalida { get; set; }

    public byte DisponibleTraslado { get; set; }

    public byte DisponibleAjuste { get; set; }

    /// <summary>
    /// The averages, UltimoCalculo and DiasCalculoPromedio are nullable and stay null until
    /// something fills them.
    /// </summary>
    public decimal? PromedioVentas { get; set; }

    public decimal? PromedioSalida { get; set; }

    public decimal? PromedioVentasSalida { get; set; }

    public DateTime? UltimoCalculo { get; set; }

    public int? DiasCalculoPromedio { get; set; }

    public decimal? ExistenciaMaxima { get; set; }

    public decimal? ExistenciaMinima { get; set; }

    public decimal? ExistenciaMinima2 { get; set; }

    public byte PrimerCostoPromedioCalculado { get; set; }

    public byte ImprimirEtiqueta { get; set; }

    public byte IuiextCostoModalidad { get; set; }

    public decimal? IuiextCostoUnitarioFob { get; set; }

    public decimal? IuiextCostoUnitarioFlete { get; set; }

    public decimal? IuiextCostoUnitarioSeguro { get; set; }

    public decimal? IuiextCostoUnitarioOtros { get; set; }

    public decimal? IuiextCostoUnitarioCif { get; set; }

    public decimal? IuiextCostoUnitarioDdp { get; set; }

    public string IuicostoMoneda { get; set; }

    /// <summary>
    /// IuicostoTasaDeCambio is non-nullable and starts at 0 on a new instance, unlike the nullable
    /// cost fields above, so 0 can mean it was never set.
    /// </summary>
    public decimal IuicostoTasaDeCambio { get; set; }

    public bool Oculto { get; set; }

    public string MonedaTransaccion { get; set; }

    public decimal? PorcentajeCap { get; set; }

    public int ModoCalculoPorcentajeCap { get; set; }

    public virtual Inventarios InvNavigation { get; set; }

    public virtual ItemsUnidades ItemsUnidades { get; set; }

    public virtual ICollection<ItemsUnidadesInvCapas> ItemsUnidadesInvCapas { get; set; } = new List<ItemsUnidadesInvCapas>();

    public virtual Monedas MonedaTransaccionNavigation { get; set; }
}
