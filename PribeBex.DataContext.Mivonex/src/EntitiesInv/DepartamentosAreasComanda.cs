/*
 * Links one department to one command area within one Ambientes entry; each of the three ids has a
 * matching non-nullable reference.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class DepartamentosAreasComanda
{
    public string IdDepartamento { get; set; } = null!;

    public string IdAmbiente { get; set; } = null!;

    public string IdAreaComanda { get; set; } = null!;

    public virtual Ambientes IdAmbienteNavigation { get; set; } = null!;

    public virtual AreasComanda IdAreaComandaNavigation { get; set; } = null!;

    public virtual Departamentos IdDepartamentoNavigation { get; set; } = null!;
}
