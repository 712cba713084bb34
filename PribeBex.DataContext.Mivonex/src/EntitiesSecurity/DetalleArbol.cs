/*
 * Holds one node of a category tree. Padre is a nullable int like IdCategoria, and the node
 * carries module, order, route and visit fields.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class DetalleArbol
{
    public int IdCategoria { get; set; }

    public int? Padre { get; set; }

    public string? Nombre { get; set; }

    public string? IdModulo { get; set; }

    /// <summary>
    /// A string, so sorting on it is textual: "10" sorts before "9".
    /// </summary>
    public string? Orden { get; set; }

    public int? IdRama { get; set; }

    public int? Visitas { get; set; }

    public DateTime? UltimaVisita { get; set; }

    public byte? Activo { get; set; }

    public byte? Principal { get; set; }

    public string? Descripcion { get; set; }

    public string? Ruta { get; set; }
}
