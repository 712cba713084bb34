/*
 * A financing interval type lookup with an integer key and description.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposIntervaloFinanciamiento
{
    public int IdTipo { get; set; }

    public string Descripcion { get; set; }
}
