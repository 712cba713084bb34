/*
 * Pairs a group with a screen of a module. The Pantallas reference is named Id and goes with the
 * IdModulo and IdPantalla pair.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposPantallas
{
    public string IdGrupo { get; set; } = null!;

    public string IdModulo { get; set; } = null!;

    public string IdPantalla { get; set; } = null!;

    public virtual Pantallas Id { get; set; } = null!;

    public virtual Grupos IdGrupoNavigation { get; set; } = null!;
}
