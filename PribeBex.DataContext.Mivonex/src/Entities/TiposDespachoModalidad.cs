/*
 * A dispatch mode with an integer key and description, and the dispatches recorded under it.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposDespachoModalidad
{
    public int Id { get; set; }

    public string Descripcion { get; set; }

    public virtual ICollection<Despachos> Despachos { get; set; } = new List<Despachos>();
}
