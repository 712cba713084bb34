using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Cost and availability of one item and unit in one inventory; it owns the cost layers below.
/// </summary>
public class ItemsUnidadesInv
{
    public string Inv { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    /// <summary>
    /// CostoActual, CostoAnterior and CostoPromedio are required decimals and default to zero on a
    /// new row.
    /// </summary>
    public decimal CostoActual { get; set; }

    public decimal CostoAnterior { get; set; }

    public decimal CostoPromedio { get; set; }

    /// <summary>
    /// The Disponible flags are bytes, one per kind of operation: sale, entry, exit, transfer and
    /// adjustment.
    /// </summary>
    public byte DisponibleVenta { get; set; }

    public byte DisponibleEntrada { get; set; }

    public byte DisponibleSalida { get; set; }

    public byte DisponibleTraslado { get; set; }

    public byte DisponibleAjuste { get; set; }

    /// <summary>
    /// Sales and exit averages are null until computed; UltimoCalculo and DiasCalculoPromedio
    /// record when and over how many days.
    /// </summary>
    public decimal? PromedioVentas { get; set; }

    public decimal? PromedioSalida { get; set; }

    public decimal? PromedioVentasSalida { get; set; }

    public DateTime? UltimoCalculo { get; set; }

    public int? DiasCalculoPromedio { get; set; }

    /// <summary>
    /// Stock limits are optional; null means no limit is set.
    /// </summary>
    public decimal? ExistenciaMaxima { get; set; }

    public decimal? ExistenciaMinima { get; set; }

    public decimal? ExistenciaMinima2 { get; set; }

    public byte PrimerCostoPromedioCalculado { get; set; }

    public byte ImprimirEtiqueta { get; set; }

    /// <summary>
    /// Optional import cost breakdown with its own mode flag.
    /// </summary>
    public byte IuiextCostoModalidad { get; set; }

    public decimal? IuiextCostoUnitarioFob { get; set; }

    public decimal? IuiextCostoUnitarioFlete { get; set; }

    public decimal? IuiextCostoUnitarioSeguro { get; set; }

    public decimal? IuiextCostoUnitarioOtros { get; set; }

    public decimal? IuiextCostoUnitarioCif { get; set; }

    public decimal? IuiextCostoUnitarioDdp { get; set; }

    public string IuicostoMoneda { get; set; }

    /// <summary>
    /// Required exchange rate for IuicostoMoneda.
    /// </summary>
    public decimal IuicostoTasaDeCambio { get; set; }

    public bool Oculto { get; set; }

    /// <summary>
    /// Para pasarle esta moneda de transacción a ItemsUnidadesInvCapas los costos que ya están aquí
    /// </summary>
    public string MonedaTransaccion { get; set; }

    /// <summary>
    /// Este es un porcentaje adicional que se le suma al costo de reposición (costo de inventario) cuando se hacen cotizaciones para que no queden costos muy cerca que afecte la ganancia por ese lado en el negocio. Debe estar en valor exacto aquí. Es decir. 10% es colocar 10
    /// </summary>
    public decimal? PorcentajeCap { get; set; }

    /// <summary>
    /// 1 = Porcentaje Directo. Se sumará un 10% de ganancia adicional al costo de reposición. 2 = Al revés. Se sumaría sobre el porcentaje de la lista de precios. Si el ítem tiene un costo de reposición de 100 euros, el CAP fue de 10% y el porcentaje de la lista de precios que está usando es de 30%, entoncs se sumará (100 * 0.10) = 10 euros --> 100 + 10 = 110, y a eso se le sumará el 30% para quedar en 143
    /// </summary>
    public int ModoCalculoPorcentajeCap { get; set; }

    public virtual Inventarios InvNavigation { get; set; } = null!;

    public virtual ItemsUnidades ItemsUnidades { get; set; } = null!;

    public virtual Monedas MonedaTransaccionNavigation { get; set; }

    /// <summary>
    /// Cost layers of this item and unit in this inventory.
    /// </summary>
    public virtual ICollection<ItemsUnidadesInvCapas> ItemsUnidadesInvCapas { get; set; } = new List<ItemsUnidadesInvCapas>();
}
