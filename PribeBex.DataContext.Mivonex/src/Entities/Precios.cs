/*
 * Holds the price of one item unit and layer in one inventory and price list: current and previous
 * prices in local and external form, fixed-margin settings, financing terms, PLU, currencies, tip
 * percentage and suggested discount, with edit tracking. Navigations reach the list, inventory,
 * item layer, currencies, the PreciosHablador record and the quantity and stock-level tiers that
 * extend this price.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Precios
{
    public string IdLista { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    /// <summary>
    /// Precio and PrecioExt are nullable, so a row may exist with no price set; callers must handle
    /// null before doing arithmetic.
    /// </summary>
    public decimal? Precio { get; set; }

    public decimal? PrecioAnterior { get; set; }

    public DateTime? FechaAjuste { get; set; }

    public string IdUsuario { get; set; } = null!;

    public byte? Exento { get; set; }

    public decimal? PrecioExt { get; set; }

    public decimal? PrecioAnteriorExt { get; set; }

    public byte? Fijo { get; set; }

    public string IdUnidad { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// MargenFijado is nullable, but the MargenFijado settings that follow are not, so they carry
    /// values even when no margin is set.
    /// </summary>
    public decimal? MargenFijado { get; set; }

    public string Inv { get; set; } = null!;

    public byte TipoFinanciamiento { get; set; }

    public decimal FinanciamientoCuotaInicial { get; set; }

    public decimal FinanciamientoValorAuxiliar1 { get; set; }

    public string ItemCapaCodigo { get; set; } = null!;

    public byte MargenFijadoModalidad { get; set; }

    public decimal MargenFijadoRedondearA { get; set; }

    public int? Plu { get; set; }

    public decimal MargenFijadoRestarDespuesDeRedondear { get; set; }

    public bool MargenFijadoRedondearBaseImponible { get; set; }

    public string? MonedaExtranjera { get; set; }

    public string? MonedaExtranjeraMercado { get; set; }

    public bool MargenFijadoRedondearEnMonedaLocal { get; set; }

    public string MonedaTransaccion { get; set; } = null!;

    public decimal PorcentajeTip { get; set; }

    public decimal SugerirDescuento { get; set; }

    public virtual ICollection<AwebCarritoPedidosCarrito> AwebCarritoPedidosCarrito { get; set; } = new List<AwebCarritoPedidosCarrito>();

    public virtual ListaDePrecios IdListaNavigation { get; set; } = null!;

    public virtual Inventarios InvNavigation { get; set; } = null!;

    public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; } = null!;

    /// <summary>
    /// MonedaExtranjera may be null, leaving this navigation null, while MonedaTransaccion is
    /// always required.
    /// </summary>
    public virtual Monedas? MonedaExtranjeraNavigation { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;

    public virtual PreciosHablador? PreciosHablador { get; set; }

    public virtual ICollection<PreciosCantidad> PreciosCantidad { get; set; } = new List<PreciosCantidad>();

    public virtual ICollection<PreciosDescuentoVolumen> PreciosDescuentoVolumen { get; set; } = new List<PreciosDescuentoVolumen>();
}
