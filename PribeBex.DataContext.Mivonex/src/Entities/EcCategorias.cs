/*
 * A category within an IdTv scope, with an optional Padre number, an optional IdRama, visit count
 * and last visit, active and main flags as nullable bytes, and a description.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcCategorias
{
    public string IdTv { get; set; } = null!;

    public int IdCategoria { get; set; }

    public int? Padre { get; set; }

    public string Nombre { get; set; } = null!;

    public string? Orden { get; set; }

    public int? IdRama { get; set; }

    public int? Visitas { get; set; }

    public DateTime? UltimaVisita { get; set; }

    public byte? Activo { get; set; }

    public byte? Principal { get; set; }

    public string? Descripcion { get; set; }

    /// <summary>
    /// U1 through U6 are six nullable bytes; the same set appears on EcCategoriasItem,
    /// EcCategoriasRequisitos and EcDocs.
    /// </summary>
    public byte? U1 { get; set; }

    public byte? U2 { get; set; }

    public byte? U3 { get; set; }

    public byte? U4 { get; set; }

    public byte? U5 { get; set; }

    public byte? U6 { get; set; }
}
