/*
 * AmbientesPersonal pairs one environment with one staff member through IdAmbiente and IdPersonal.
 */
namespace PribeBex.DataContext.Mivonex.Entities;
public class AmbientesPersonal
{
    public string IdAmbiente { get; set; }
    public string IdPersonal { get; set; }

    public virtual Ambientes IdAmbienteNavigation { get; set; }
    public virtual Personal IdPersonalNavigation { get; set; }
}
