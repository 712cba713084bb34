/*
 * Grants one numeric permission code in one module to one group, with a creation time and a
 * Dinamico flag. IdGrupoNavigation reaches the Grupos row.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class Permisos
{
    public int IdPermiso { get; set; }

    public string IdGrupo { get; set; } = null!;

    public int Permiso { get; set; }

    public string IdModulo { get; set; } = null!;

    public string? GrupoCliente { get; set; }

    public DateTime Creado { get; set; }

    public bool Dinamico { get; set; }

    public virtual Grupos IdGrupoNavigation { get; set; } = null!;
}
