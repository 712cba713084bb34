/*
 * A raw material type with byte flags EsComponente and EsEmpaque, listing the item raw material
 * rows that use it.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposMateriaPrima
{
    public int IdTipoMateriaPrima { get; set; }

    public string Descripcion { get; set; }

    public byte EsComponente { get; set; }

    public byte EsEmpaque { get; set; }

    public virtual ICollection<ItemMateriaPrima> ItemMateriaPrima { get; set; } = new List<ItemMateriaPrima>();
}
