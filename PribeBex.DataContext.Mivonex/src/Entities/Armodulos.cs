/*
 * Plain module record with an int key, a description, an active flag, a creation time and no
 * navigations.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Armodulos
{
    public int IdModulo { get; set; }

    public string Descripcion { get; set; } = null!;

    public bool Activo { get; set; }

    public DateTime Creado { get; set; }
}
