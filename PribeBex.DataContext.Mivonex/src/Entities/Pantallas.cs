/*
 * Identifies a screen by module and screen id, and lists the groups linked to it in IdGrupo, which
 * is a collection despite its singular name.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Pantallas
{
    public string IdModulo { get; set; } = null!;

    public string IdPantalla { get; set; } = null!;

    public virtual ICollection<Grupos> IdGrupo { get; set; } = new List<Grupos>();
}
