/*
 * A commission type with an integer key, a description and a short name.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposComisiones
{
    public int IdTipoComision { get; set; }

    public string Descripcion { get; set; }

    public string NombreCorto { get; set; }
}
