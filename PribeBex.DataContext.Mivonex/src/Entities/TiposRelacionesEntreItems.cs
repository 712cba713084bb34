/*
 * A lookup of relation types between items, with an integer key and description.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposRelacionesEntreItems
{
    public int IdTipoRelacion { get; set; }

    public string Descripcion { get; set; }
}
