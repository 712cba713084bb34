/*
 * Pairs a point group, held in IdGrupoCliente, with a group in IdGrupo, each with its own object
 * reference.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposGruposClientes
{
    public string IdGrupoCliente { get; set; } = null!;

    public string IdGrupo { get; set; } = null!;

    public virtual GruposPuntos IdGrupoClienteNavigation { get; set; } = null!;

    public virtual Grupos IdGrupoNavigation { get; set; } = null!;
}
