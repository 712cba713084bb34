/*
 * Links an inventory line, by IdMovimientoInventario, to a staff member and a role. It references
 * Personal and RolesServicio but declares no reference back to the line.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoInventarioAServidores
{
    public int IdMovimientoInventario { get; set; }

    public string IdPersonal { get; set; } = null!;

    public string IdRol { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public virtual Personal IdPersonalNavigation { get; set; } = null!;

    public virtual RolesServicio IdRolNavigation { get; set; } = null!;
}
