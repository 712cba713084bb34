/*
 * Links a staff member to a zone. Both identifiers are nullable, so either reference can be
 * absent.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PersonalZonas
{
    public int IdPersonalZona { get; set; }

    public string? IdPersonal { get; set; }

    public string? IdZona { get; set; }

    public virtual Personal? IdPersonalNavigation { get; set; }

    public virtual Zonas? IdZonaNavigation { get; set; }
}
