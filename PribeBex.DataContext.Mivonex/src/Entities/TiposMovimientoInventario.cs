/*
 * An inventory movement type with a description and an abbreviation, referenced by the
 * MovimientoInventarioAKardeX rows.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposMovimientoInventario
{
    public int IdTipo { get; set; }

    public string Descripcion { get; set; }

    public string Abreviatura { get; set; }

    public virtual ICollection<MovimientoInventarioAKardeX> MovimientoInventarioAKardeX { get; set; } = new List<MovimientoInventarioAKardeX>();
}
