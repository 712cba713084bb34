/*
 * A named tree node with visit counts. Padre and IdRama are bare nullable ints, so finding related
 * nodes means matching their values.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DetalleArbol
{
    public int IdCategoria { get; set; }

    public int? Padre { get; set; }

    public string Nombre { get; set; } = null!;

    public string? IdModulo { get; set; }

    /// <summary>
    /// Orden is text, so ordinal sorting puts "10" before "9".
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
