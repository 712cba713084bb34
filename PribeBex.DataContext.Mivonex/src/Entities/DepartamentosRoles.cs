/*
 * Links a department to a service role, with an int Mru value and references to both sides.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DepartamentosRoles
{
    public string IdDepartamento { get; set; } = null!;

    public string IdRol { get; set; } = null!;

    public int Mru { get; set; }

    public virtual Departamentos IdDepartamentoNavigation { get; set; } = null!;

    public virtual RolesServicio IdRolNavigation { get; set; } = null!;
}
