/*
 * Grants one permission code to a group within a module, optionally narrowed to a client group
 * through GrupoCliente. It also records a creation date and a Dinamico flag.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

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

    public virtual GruposPuntos? GrupoClienteNavigation { get; set; }
}
