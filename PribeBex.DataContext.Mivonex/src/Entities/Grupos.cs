/*
 * Holds a user group row with its description, optional level and security group text. It also
 * holds collections of the users, permissions, work areas, stations, point groups and screens tied
 * to it, and every collection starts empty on a new instance.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class Grupos
{
    public string IdGrupo { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public int? Nivel { get; set; }

    public string? B2bGrupoSeguridad { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// TieneUsuarios is a byte rather than a bool and is stored apart from the Usuarios collection;
    /// nothing here sets it from that list.
    /// </summary>
    public byte TieneUsuarios { get; set; }

    public virtual ICollection<GruposAreaDeTrabajo> GruposAreaDeTrabajo { get; set; } = new List<GruposAreaDeTrabajo>();

    public virtual ICollection<Permisos> Permisos { get; set; } = new List<Permisos>();

    public virtual ICollection<Usuarios> Usuarios { get; set; } = new List<Usuarios>();

    public virtual ICollection<EstacionesDeTrabajo> IdEstacion { get; set; } = new List<EstacionesDeTrabajo>();

    public virtual ICollection<GruposPuntos> IdGrupoCliente { get; set; } = new List<GruposPuntos>();

    public virtual ICollection<Pantallas> Pantallas { get; set; } = new List<Pantallas>();
}
