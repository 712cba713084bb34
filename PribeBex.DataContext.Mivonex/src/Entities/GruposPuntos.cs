/*
 * Holds a point group with a description, an optional leading point and audit fields. It also
 * holds its permissions, its points and the Grupos linked to it through IdGrupoNavigation, and all
 * three collections start empty.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposPuntos
{
    public string IdGrupo { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public string? PuntoLider { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual ICollection<Permisos> Permisos { get; set; } = new List<Permisos>();

    public virtual ICollection<Puntos> Puntos { get; set; } = new List<Puntos>();

    public virtual ICollection<Grupos> IdGrupoNavigation { get; set; } = new List<Grupos>();
}
