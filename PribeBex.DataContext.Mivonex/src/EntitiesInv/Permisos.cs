/*
 * Assigns an integer Permiso value to a group for a module, with a client group, a creation date
 * and a Dinamico flag.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class Permisos
{
    public int IdPermiso { get; set; }

    public string IdGrupo { get; set; }

    public int Permiso { get; set; }

    public string IdModulo { get; set; }

    public string GrupoCliente { get; set; }

    public DateTime Creado { get; set; }

    public bool Dinamico { get; set; }
}
