/*
 * AmbientesEdt pairs one environment with one workstation through IdAmbiente and IdEstacion and
 * their navigations.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class AmbientesEdt
{
    public string IdAmbiente { get; set; }
    public string IdEstacion { get; set; }

    public virtual Ambientes IdAmbienteNavigation { get; set; }
    public virtual EstacionesDeTrabajo IdEstacionNavigation { get; set; }


}
