/*
 * A category node in a tree named by IdArbol. Padre is a nullable int with no navigation declared,
 * so any parent lookup is done by id. The node can also point to an item and a list.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TsDetalleArbol
{
    public int IdCategoria { get; set; }

    public string IdArbol { get; set; }

    public int? Padre { get; set; }

    public string Nombre { get; set; }

    public string NombreCorto { get; set; }

    public string Orden { get; set; }

    public int? IdRama { get; set; }

    public byte? Activo { get; set; }

    public string IdItem { get; set; }

    public string IdLista { get; set; }

    public byte? ForzarLista { get; set; }

    public int? Icono { get; set; }
}
