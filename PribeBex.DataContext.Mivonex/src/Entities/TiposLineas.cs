/*
 * A line type lookup with an integer key and description.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposLineas
{
    public int IdTipoLinea { get; set; }

    public string Descripcion { get; set; }
}
