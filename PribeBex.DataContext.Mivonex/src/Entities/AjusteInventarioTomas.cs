/*
 * AjusteInventarioTomas holds one counted quantity of an item in a given unit, deposit and area.
 * It is linked to its inventory and to the item unit, and TomaExistencia is stored as a raw byte
 * array.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class AjusteInventarioTomas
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
