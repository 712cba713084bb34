/*
 * Pairs an IdUsuarioAweb string with a client group id, and references the matching GruposClientes
 * object.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposClientesUsuariosAweb
{
    public string IdUsuarioAweb { get; set; } = null!;

    public string IdGrupo { get; set; } = null!;

    public virtual GruposClientes IdGrupoNavigation { get; set; } = null!;
}
