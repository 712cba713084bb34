/*
 * AmbientesDepositos links one environment to one deposit, with the deposit side given by Inv
 * together with IdDeposito.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class AmbientesDepositos
{
    public string IdAmbiente { get; set; }
    public string Inv { get; set; }
    public string IdDeposito { get; set; }

    public virtual Depositos Depositos { get; set; }
    public virtual Ambientes IdAmbienteNavigation { get; set; }

}
