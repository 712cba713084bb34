/*
 * Names an inventory group by id and holds the inventories in it; the list starts empty.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposInventarios
{
    public string IdGrupoInventario { get; set; } = null!;

    public virtual ICollection<Inventarios> IdInventario { get; set; } = new List<Inventarios>();
}
