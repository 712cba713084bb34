namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Assigns a service role to an item; the pair IdItem and IdRol identifies the row.
/// </summary>
public class ItemServiciosRoles
{
    public string IdItem { get; set; } = null!;

    public string IdRol { get; set; } = null!;

    /// <summary>
    /// Cuanto es el mru (unidad mínima de tiempo) que se lleva éste rol en este servicio.
    /// </summary>
    public int Mru { get; set; }

    public virtual ItemServicios IdItemNavigation { get; set; } = null!;

    public virtual RolesServicio IdRolNavigation { get; set; } = null!;
}
