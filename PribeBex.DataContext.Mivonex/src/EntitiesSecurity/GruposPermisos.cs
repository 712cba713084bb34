/*
 * Holds three nullable group ids, for point, origin and delegate group, with no links to other
 * classes.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class GruposPermisos
{
    public string? GrupoPunto { get; set; }

    public string? GrupoOrigen { get; set; }

    public string? GrupoDelegado { get; set; }
}
