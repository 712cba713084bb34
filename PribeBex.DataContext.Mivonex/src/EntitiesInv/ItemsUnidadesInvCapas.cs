/*
 * Mutable record with no behavior: string identifiers, cost and import amounts, dates and a
 * currency code, plus navigation properties to related records. Non-nullable strings and
 * references start as null through the null-forgiving operator, so a new object holds nulls there
 * until they are assigned or loaded. The collections start as empty lists, and the collections and
 * references are virtual so a derived type can override them.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

using System;
using System.Collections.Generic;

public class ItemsUnidadesInvCapas
{
    public string Inv { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public string ItemCapaCodigo { get; set; } = null!;

    public decimal CostoActual { get; set; }

    public decimal CostoAnterior { get; set; }

    public byte ExtCostoModalidad { get; set; }

    /// <summary>
    /// The Ext unit cost parts Fob, Flete, Seguro, Otros and Cif are nullable, so null stays
    /// distinct from zero, while ExtCostoUnitarioDdp further down is not nullable and reads 0 on a
    /// new instance.
    /// </summary>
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
    /// CapaFecha and InicioKardex are non-nullable DateTime values and read DateTime.MinValue when
    /// never set; CapaVence and UltimaEntrada use null instead.
    /// </summary>
    public DateTime CapaFecha { get; set; }

    public DateTime? CapaVence { get; set; }

    public string CapaBarcode { get; set; } = null!;

    public decimal? CapaExistenciaInicial { get; set; }

    /// <summary>
    /// CostoMoneda is a bare code with no navigation property; only MonedaTransaccion pairs with
    /// MonedaTransaccionNavigation, whose inverse is Monedas.ItemsUnidadesInvCapas.
    /// </summary>
    public string CostoMoneda { get; set; } = null!;

    public decimal CostoTasaDeCambio { get; set; }

    public decimal? ExtCostoUnitarioCif { get; set; }

    public decimal CostoTasaDeCambioAduana { get; set; }

    public string? UltimoProveedor { get; set; }

    public DateTime? UltimaEntrada { get; set; }

    public DateTime InicioKardex { get; set; }

    public decimal ExtCostoUnitarioDdp { get; set; }

    public decimal ImpOtrosGastos { get; set; }
    public string MonedaTransaccion { get; set; } = null!;

    public virtual ICollection<AjusteInventarioRenglones> AjusteInventarioRenglones { get; set; } = new List<AjusteInventarioRenglones>();

    public virtual ICollection<Cantidades> Cantidades { get; set; } = new List<Cantidades>();

    public virtual ItemsUnidadesInv ItemsUnidadesInv { get; set; } = null!;

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<MovimientoInventarioCompuestoDetalleA> MovimientoInventarioCompuestoDetalleA { get; set; } = new List<MovimientoInventarioCompuestoDetalleA>();

    public virtual ICollection<Precios> Precios { get; set; } = new List<Precios>();
}
