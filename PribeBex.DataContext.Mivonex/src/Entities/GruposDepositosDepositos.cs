/*
 * Places one deposit in a group for a given inventory. It holds the three id strings along with
 * references to the Depositos and Inventarios objects.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposDepositosDepositos
{
    public string IdGrupo { get; set; } = null!;

    public string IdDeposito { get; set; } = null!;

    public string Inv { get; set; } = null!;

    public virtual Depositos Depositos { get; set; } = null!;

    public virtual Inventarios InvNavigation { get; set; } = null!;
}
