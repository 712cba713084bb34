/*
 * Describes one band of a commission table, from Desde to Hasta, with a decimal Valor and an
 * integer Orden. The EsPorcentaje byte marks whether Valor is a percentage.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaComisionesRangos
{
    public int IdTablaComisionRango { get; set; }

    public string IdTablaComision { get; set; }

    public int Tipo { get; set; }

    public byte EsPorcentaje { get; set; }

    public int Orden { get; set; }

    public decimal Desde { get; set; }

    public decimal Hasta { get; set; }

    public decimal Valor { get; set; }

    public virtual TablaComisiones IdTablaComisionNavigation { get; set; }
}
