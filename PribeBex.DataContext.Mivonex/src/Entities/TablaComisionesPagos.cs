/*
 * Ties a commission table to a payment form with a type and an optional staff identifier.
 * Porcentaje is a double here, unlike the decimal percentages on the price and range rows.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaComisionesPagos
{
    public int IdTablaComisionPagos { get; set; }

    public string IdTablaComision { get; set; }

    public string IdFormaDePago { get; set; }

    public double Porcentaje { get; set; }

    public int Tipo { get; set; }

    public string IdPersonal { get; set; }

    public virtual TablaComisiones IdTablaComisionNavigation { get; set; }
}
