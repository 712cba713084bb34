/*
 * States that a department needs another department, with an optional quantity and unit setting;
 * the required department and both limits may be null.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DepartamentosRestriccionVenta
{
    public string IdDepartamento { get; set; } = null!;

    public string? IdDepartamentoRequerido { get; set; }

    public int? Cant { get; set; }

    public byte? SoloUnidad { get; set; }

    public virtual Departamentos IdDepartamentoNavigation { get; set; } = null!;

    public virtual Departamentos? IdDepartamentoRequeridoNavigation { get; set; }
}
