/*
 * Holds three group codes per row, with GrupoDelegado optional; it has no object references.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposPermisos
{
    public string GrupoPunto { get; set; } = null!;

    public string GrupoOrigen { get; set; } = null!;

    public string? GrupoDelegado { get; set; }
}
