/*
 * Records one counted quantity of an item in a unit and deposit, tagged with IdArea,
 * ItemCapaCodigo, Talla and Puesto, and linked to its inventory and item unit.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class AjusteInventarioTomas
{
    public string IdArea { get; set; }

    public string IdItem { get; set; }

    public string IdDeposito { get; set; }

    public decimal Cant { get; set; }

    public string IdUnidad { get; set; }

    public byte[] TomaExistencia { get; set; }

    public string Inv { get; set; }

    public string ItemCapaCodigo { get; set; }

    public int Talla { get; set; }

    public string Puesto { get; set; }

    public virtual Inventarios InvNavigation { get; set; }

    public virtual ItemsUnidades ItemsUnidades { get; set; }
}
