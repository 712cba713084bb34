/*
 * Holds one security group with level and B2B group, linked to its work areas, permissions and
 * users. All three collections start empty.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class Grupos
{
    public string IdGrupo { get; set; } = null!;

    public string? Descripcion { get; set; }

    public int? Nivel { get; set; }

    public string? B2bGrupoSeguridad { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// A byte stored on the row. It is not computed from the Usuarios collection, so the two can
    /// disagree.
    /// </summary>
    public byte TieneUsuarios { get; set; }

    public virtual ICollection<GruposAreaDeTrabajo> GruposAreaDeTrabajo { get; set; } = new List<GruposAreaDeTrabajo>();

    public virtual ICollection<Permisos> Permisos { get; set; } = new List<Permisos>();

    public virtual ICollection<Usuarios> Usuarios { get; set; } = new List<Usuarios>();
}
