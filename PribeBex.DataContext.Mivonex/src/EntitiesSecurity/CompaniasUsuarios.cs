/*
 * Assigns a user to a company, and optionally to one branch through IdSedeCompania, with service
 * and sales states and commission tables.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class CompaniasUsuarios
{
    public string IdCompania { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    /// <summary>
    /// Nullable, and so is the CompaniasSede link, so a user can belong to a company with no branch
    /// set.
    /// </summary>
    public string? IdSedeCompania { get; set; }

    public int EstadoServicio { get; set; }

    public string? TablaComisionServicio { get; set; }

    public int EstadoVenta { get; set; }

    public string? TablaComisionVenta { get; set; }

    public virtual CompaniasSede? CompaniasSede { get; set; }

    public virtual Usuarios IdUsuarioNavigation { get; set; } = null!;
}
