/*
 * Gives a price list within a commission table a decimal percentage and a type, under its own
 * integer key.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaComisionesPrecios
{
    public int IdTablaComisionPrecios { get; set; }

    public string IdTablaComision { get; set; }

    public string IdLista { get; set; }

    public decimal Porcentaje { get; set; }

    public int Tipo { get; set; }

    public virtual TablaComisiones IdTablaComisionNavigation { get; set; }
}
