/*
 * Holds one row linking an ItemsUnidadesInvCapas entry to a Tokens row through IdAplicacion and
 * IdUsuario, with an optional Alias and IdLista plus creation and modification audit fields.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ItemsUnidadesInvCapasTokens
{
    public string Inv { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public string ItemCapaCodigo { get; set; } = null!;

    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    public string? Alias { get; set; }

    /// <summary>
    /// DateTime is a value type, so a new instance holds DateTime.MinValue here until FechaCreacion
    /// is set.
    /// </summary>
    public DateTime FechaCreacion { get; set; }

    public string CreadoPor { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? IdLista { get; set; }

    public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; } = null!;

    public virtual Tokens Tokens { get; set; } = null!;
}
