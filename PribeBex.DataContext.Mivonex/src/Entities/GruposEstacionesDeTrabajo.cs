/*
 * Pairs a group with a work station by their ids, with references to the Grupos and
 * EstacionesDeTrabajo objects.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposEstacionesDeTrabajo
{
    public string IdGrupo { get; set; } = null!;

    public string IdEstacion { get; set; } = null!;

    public virtual EstacionesDeTrabajo IdEstacionNavigation { get; set; } = null!;

    public virtual Grupos IdGrupoNavigation { get; set; } = null!;
}
