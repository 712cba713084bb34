/*
 * A commission scheme for one company site, identified by company, site and scheme ids, with an
 * active flag and a level number and name. Item commission rows and sold-equipment rows refer back
 * to it through their collections.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class EsquemasComisiones
{
    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    public string IdEsquema { get; set; }

    public bool Activo { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int Nivel { get; set; }

    public string NombreNivel { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }

    public virtual ICollection<ItemsComisionesVentas> ItemsComisionesVentas { get; set; } = new List<ItemsComisionesVentas>();

    public virtual ICollection<TercerosEquiposVendidos> TercerosEquiposVendidos { get; set; } = new List<TercerosEquiposVendidos>();

    /// <summary>
    /// Despite its Id prefix, IdTercero is a collection of Terceros, not a key value.
    /// </summary>
    public virtual ICollection<Terceros> IdTercero { get; set; } = new List<Terceros>();
}
