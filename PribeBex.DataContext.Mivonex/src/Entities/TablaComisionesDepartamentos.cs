/*
 * Links a commission table to a department with an integer Tipo and a decimal Valor; EsPorcentaje
 * marks whether Valor is a percentage.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaComisionesDepartamentos
{
    public string IdTablaComision { get; set; }

    public string IdDepartamento { get; set; }

    public int Tipo { get; set; }

    public decimal Valor { get; set; }

    public bool EsPorcentaje { get; set; }

    public virtual Departamentos IdDepartamentoNavigation { get; set; }

    public virtual TablaComisiones IdTablaComisionNavigation { get; set; }
}
