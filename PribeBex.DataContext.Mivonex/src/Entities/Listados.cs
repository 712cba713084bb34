/*
 * Names one Listados list and owns its ListadosDetalle entries, which point back through
 * IdListado.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Listados
{
    public int IdListado { get; set; }

    public string Descripcion { get; set; } = null!;

    public bool Sistema { get; set; }

    /// <summary>
    /// Starts as an empty List, so a new instance can take entries without a null check.
    /// </summary>
    public virtual ICollection<ListadosDetalle> ListadosDetalle { get; set; } = new List<ListadosDetalle>();
}
