/*
 * Holds a group, a module, a permission code and an optional client group, with no identifier or
 * audit property of its own.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PermisosTemp
{
    public string IdGrupo { get; set; } = null!;

    public int Permiso { get; set; }

    public string IdModulo { get; set; } = null!;

    public string? GrupoCliente { get; set; }
}
