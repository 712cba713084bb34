/*
 * Ties a group to one area of one module and records who created the link and when.
 * IdGrupoNavigation reaches the Grupos row.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class GruposAreaDeTrabajo
{
    public string IdGrupo { get; set; } = null!;

    public string IdModulo { get; set; } = null!;

    public int IdArea { get; set; }

    public string CreadoPor { get; set; } = null!;

    public DateTime CreadoFecha { get; set; }

    public virtual Grupos IdGrupoNavigation { get; set; } = null!;
}
