/*
 * Has the same three fields and types as GruposPermisos, so a row can be copied across field by
 * field.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposPermisosTemp
{
    public string GrupoPunto { get; set; } = null!;

    public string GrupoOrigen { get; set; } = null!;

    public string? GrupoDelegado { get; set; }
}
