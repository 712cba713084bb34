/*
 * Names a deposit group within one inventory, given by Inv and its Inventarios reference.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposDepositos
{
    public string IdGrupo { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string Inv { get; set; } = null!;

    public virtual Inventarios InvNavigation { get; set; } = null!;
}
