/*
 * Central inventory record keyed by the IdInventario string, with description and audit fields. It
 * has one collection for each kind of row that refers to an inventory, from adjustments and
 * purchases to prices, transfers and sales. Every collection is initialised to an empty List, so
 * code can add to or enumerate any of them on a fresh instance without a null check. Dependents
 * such as InstantaneasInventario and ItemsUnidadesInv point back by an Inv string and their
 * InvNavigation.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class Inventarios
{
    /// <summary>
    /// Key text that other entities store in their Inv property. A new instance holds null here
    /// until it is assigned, since the initializer is null!.
    /// </summary>
    public string IdInventario { get; set; } = null!;

    public DateTime Creado { get; set; }

    public string Descripcion { get; set; }

    /// <summary>
    /// Declared non-nullable but starts null; only the null! initializer keeps the compiler quiet.
    /// </summary>
    public byte[] Rwvs { get; set; } = null!;

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<AjusteInventario> AjusteInventario { get; set; } = new List<AjusteInventario>();

    public virtual ICollection<AjusteInventarioTomas> AjusteInventarioTomas { get; set; } = new List<AjusteInventarioTomas>();

    public virtual ICollection<AwebCarritoPedidosCarrito> AwebCarritoPedidosCarrito { get; set; } = new List<AwebCarritoPedidosCarrito>();

    public virtual ICollection<CambiosPorGarantia> CambiosPorGarantia { get; set; } = new List<CambiosPorGarantia>();

    public virtual ICollection<Cantidades> Cantidades { get; set; } = new List<Cantidades>();

    public virtual ICollection<ChequeoInventario> ChequeoInventario { get; set; } = new List<ChequeoInventario>();

    public virtual ICollection<CiclosSeriales> CiclosSeriales { get; set; } = new List<CiclosSeriales>();

    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();

    public virtual ICollection<Compras> Compras { get; set; } = new List<Compras>();

    public virtual ICollection<Depositos> Depositos { get; set; } = new List<Depositos>();

    public virtual ICollection<EgresoMercancia> EgresoMercancia { get; set; } = new List<EgresoMercancia>();

    public virtual ICollection<GaaCategoriaOcupacionPersonaPrecios> GaaCategoriaOcupacionPersonaPrecios { get; set; } = new List<GaaCategoriaOcupacionPersonaPrecios>();

    public virtual ICollection<GaaCategoriasInmueblesLocalesPrecios> GaaCategoriasInmueblesLocalesPrecios { get; set; } = new List<GaaCategoriasInmueblesLocalesPrecios>();

    public virtual ICollection<GaaInmueblesLocalesPrecios> GaaInmueblesLocalesPrecios { get; set; } = new List<GaaInmueblesLocalesPrecios>();

    public virtual ICollection<GruposDepositos> GruposDepositos { get; set; } = new List<GruposDepositos>();

    public virtual ICollection<GruposDepositosDepositos> GruposDepositosDepositos { get; set; } = new List<GruposDepositosDepositos>();

    public virtual ICollection<IngresoMercancia> IngresoMercancia { get; set; } = new List<IngresoMercancia>();

    /// <summary>
    /// Inverse of InstantaneasInventario.InvNavigation: the same snapshot rows, seen from the
    /// inventory side.
    /// </summary>
    public virtual ICollection<InstantaneasInventario> InstantaneasInventario { get; set; } = new List<InstantaneasInventario>();

    public virtual ICollection<InstantaneasInventarioDetalle> InstantaneasInventarioDetalle { get; set; } = new List<InstantaneasInventarioDetalle>();

    /// <summary>
    /// Per-inventory cost and availability rows of item units; each one points back here through
    /// its own InvNavigation.
    /// </summary>
    public virtual ICollection<ItemsUnidadesInv> ItemsUnidadesInv { get; set; } = new List<ItemsUnidadesInv>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<OrdenServicios> OrdenServicios { get; set; } = new List<OrdenServicios>();

    public virtual ICollection<Precios> Precios { get; set; } = new List<Precios>();

    public virtual ICollection<ProveedoresItem> ProveedoresItem { get; set; } = new List<ProveedoresItem>();

    public virtual ICollection<TrasladoMercancia> TrasladoMercancia { get; set; } = new List<TrasladoMercancia>();

    /// <summary>
    /// Indica los depósitos que tienen disponible el acceso a este inventario para el Despacho de Oro
    /// </summary>
    public virtual ICollection<UsuariosDepositos> UsuariosDepositos { get; set; } = new List<UsuariosDepositos>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();

    /// <summary>
    /// Despite the Id-style name this is a collection of GruposInventarios rows, not a key value.
    /// Code that needs a group identifier must read it from the elements.
    /// </summary>
    public virtual ICollection<GruposInventarios> IdGrupoInventario { get; set; } = new List<GruposInventarios>();
}
