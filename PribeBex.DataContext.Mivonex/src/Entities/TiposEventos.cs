/*
 * An event classification lookup with an integer key and description.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposEventos
{
    public int IdClasificacionEvento { get; set; }

    public string Descripcion { get; set; }
}
