/*
 * Links a group to a work area, identified by group, module and area, and records who created the
 * link and when. It references both the Grupos and ModulosAreasDeTrabajo objects.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class GruposAreaDeTrabajo
{
    public string IdGrupo { get; set; } = null!;

    public string IdModulo { get; set; } = null!;

    public int IdArea { get; set; }

    public string CreadoPor { get; set; } = null!;

    public DateTime CreadoFecha { get; set; }

    public virtual Grupos IdGrupoNavigation { get; set; } = null!;

    public virtual ModulosAreasDeTrabajo ModulosAreasDeTrabajo { get; set; } = null!;
}
