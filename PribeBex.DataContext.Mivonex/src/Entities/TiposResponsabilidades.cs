/*
 * A responsibility type defined per country, resolved to DireccionesPaises through IdPais.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposResponsabilidades
{
    public string IdPais { get; set; }

    public string IdResponsabilidad { get; set; }

    public string Descripcion { get; set; }

    public virtual DireccionesPaises IdPaisNavigation { get; set; }
}
