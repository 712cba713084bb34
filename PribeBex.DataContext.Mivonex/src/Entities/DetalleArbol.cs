/*
 * A tree node with an int id, an optional parent number, name, route and visit data.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DetalleArbol
{
    public int IdCategoria { get; set; }

    public int? Padre { get; set; }

    public string Nombre { get; set; } = null!;

    public string? IdModulo { get; set; }

    /// <summary>
    /// Orden is a string, so sorting by it compares text: "10" comes before "9".
    /// </summary>
    public string Orden { get; set; } = null!;

    public int? IdRama { get; set; }

    public int? Visitas { get; set; }

    public DateTime? UltimaVisita { get; set; }

    public byte? Activo { get; set; }

    public byte? Principal { get; set; }

    public string Descripcion { get; set; } = null!;

    public string Ruta { get; set; } = null!;
}
