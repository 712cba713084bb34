/*
 * One cost layer of an item unit within an inventory. Inv, IdItem and IdUnidad match the parent
 * ItemsUnidadesInv, which lists its layers in ItemsUnidadesInvCapas, and ItemCapaCodigo tells the
 * layers apart. Each layer keeps its own current and previous cost, foreign-cost breakdown, import
 * amounts, exchange rates, dates and transaction currency. It also collects the adjustment, count,
 * movement, order and price rows that refer to it, and all of these collections start as empty
 * lists.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemsUnidadesInvCapas
{
    public string Inv { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    /// <summary>
    /// Distinguishes this layer from the others under the same inventory, item and unit.
    /// </summary>
    public string ItemCapaCodigo { get; set; } = null!;

    public decimal CostoActual { get; set; }

    public decimal CostoAnterior { get; set; }

    public byte ExtCostoModalidad { get; set; }

    public decimal? ExtCostoUnitarioFob { get; set; }

    public decimal? ExtCostoUnitarioFlete { get; set; }

    public decimal? ExtCostoUnitarioSeguro { get; set; }

    public decimal? ExtCostoUnitarioOtros { get; set; }

    public decimal ImpValorAduana { get; set; }

    public decimal ImpMontoArancel { get; set; }

    public decimal ImpMontoNac { get; set; }

    public decimal ImpComisiones { get; set; }

    public decimal ImpMontoNac2 { get; set; }

    /// <summary>
    /// Non-nullable, so a new instance reads DateTime.MinValue until set, and the same holds for
    /// InicioKardex. CapaVence and UltimaEntrada, by contrast, may stay null.
    /// </summary>
    public DateTime CapaFecha { get; set; }

    public DateTime? CapaVence { get; set; }

    public string CapaBarcode { get; set; }

    public decimal? CapaExistenciaInicial { get; set; }

    public string CostoMoneda { get; set; }

    /// <summary>
    /// Non-nullable rate that reads 0 until assigned, as does CostoTasaDeCambioAduana.
    /// </summary>
    public decimal CostoTasaDeCambio { get; set; }

    public decimal? ExtCostoUnitarioCif { get; set; }

    public decimal CostoTasaDeCambioAduana { get; set; }

    public string UltimoProveedor { get; set; }

    public DateTime? UltimaEntrada { get; set; }

    public DateTime InicioKardex { get; set; }

    /// <summary>
    /// Not nullable, unlike the other Ext cost fields and unlike IuiextCostoUnitarioDdp on the
    /// parent, so it reads 0 when unset.
    /// </summary>
    public decimal ExtCostoUnitarioDdp { get; set; }

    public decimal ImpOtrosGastos { get; set; }

    public string MonedaTransaccion { get; set; }

    public virtual ItemsUnidadesInv ItemsUnidadesInv { get; set; } = null!;

    public virtual Monedas MonedaTransaccionNavigation { get; set; }

    public virtual ICollection<AjusteInventarioRenglones> AjusteInventarioRenglones { get; set; } = new List<AjusteInventarioRenglones>();

    public virtual ICollection<Cantidades> Cantidades { get; set; } = new List<Cantidades>();

    public virtual ICollection<ChequeoInventarioRenglones> ChequeoInventarioRenglones { get; set; } = new List<ChequeoInventarioRenglones>();

    public virtual ICollection<ItemsUnidadesInvCapasTokens> ItemsUnidadesInvCapasTokens { get; set; } = new List<ItemsUnidadesInvCapasTokens>();

    public virtual ICollection<ItemsUnidadesInvCapasTokensVariaciones> ItemsUnidadesInvCapasTokensVariaciones { get; set; } = new List<ItemsUnidadesInvCapasTokensVariaciones>();

    public virtual ICollection<Meliordenes> Meliordenes { get; set; } = new List<Meliordenes>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<MovimientoInventarioCompuestoDetalleA> MovimientoInventarioCompuestoDetalleA { get; set; } = new List<MovimientoInventarioCompuestoDetalleA>();

    /// <summary>
    /// Es dónde se asigna qué capas debe generar el inventario
    /// </summary>
    public virtual ICollection<PlantillasItemsPedidosRenglones> PlantillasItemsPedidosRenglones { get; set; } = new List<PlantillasItemsPedidosRenglones>();

    public virtual ICollection<Precios> Precios { get; set; } = new List<Precios>();
}
