/*
 * Links a department to a tax id; Departamentos keeps no collection of these rows.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DepartamentosImpuestos
{
    public string IdDepartamento { get; set; } = null!;

    public string IdImpuesto { get; set; } = null!;

    public virtual Departamentos IdDepartamentoNavigation { get; set; } = null!;
}
