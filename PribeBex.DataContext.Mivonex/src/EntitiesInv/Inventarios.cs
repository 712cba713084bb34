/*
 * One inventory, with id, creation date and description, acting as the parent that lists rows tied
 * to it: adjustments, quantities, serial cycles, company sites, purchases, warehouses, item units,
 * movements, prices and sales.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class Inventarios
{
    public string IdInventario { get; set; }

    public DateTime Creado { get; set; }

    public string Descripcion { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// All collections start as empty lists and hold rows only after being loaded or added, so an
    /// empty one on a fetched entity does not prove the database has none.
    /// </summary>
    public virtual ICollection<AjusteInventario> AjusteInventario { get; set; } = new List<AjusteInventario>();

    public virtual ICollection<Cantidades> Cantidades { get; set; } = new List<Cantidades>();

    public virtual ICollection<CiclosSeriales> CiclosSeriales { get; set; } = new List<CiclosSeriales>();

    public virtual ICollection<CompaniasSede> CompaniasSede { get; set; } = new List<CompaniasSede>();

    public virtual ICollection<Compras> Compras { get; set; } = new List<Compras>();

    public virtual ICollection<Depositos> Depositos { get; set; } = new List<Depositos>();

    public virtual ICollection<ItemsUnidadesInv> ItemsUnidadesInv { get; set; } = new List<ItemsUnidadesInv>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual ICollection<Precios> Precios { get; set; } = new List<Precios>();

    public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();
}
