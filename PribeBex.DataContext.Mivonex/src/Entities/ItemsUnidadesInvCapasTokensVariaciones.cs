/*
 * Assigns a CodigoVariacion under an IdAplicacion and IdUsuario pair to one ItemsUnidadesInvCapas
 * entry under an Alias, and exposes both that entry and the variation definition as navigations.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ItemsUnidadesInvCapasTokensVariaciones
{
    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    /// <summary>
    /// Alias is non-null here, while the Alias on ItemsUnidadesInvCapasTokens is nullable.
    /// </summary>
    public string Alias { get; set; } = null!;

    public string CodigoVariacion { get; set; } = null!;

    /// <summary>
    /// Inv, IdItem, IdUnidad and ItemCapaCodigo repeat the four fields of
    /// ItemsUnidadesInvCapasTokens and Meliordenes.
    /// </summary>
    public string Inv { get; set; } = null!;

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public string ItemCapaCodigo { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? IdLista { get; set; }

    public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; } = null!;

    public virtual ItemsUnidadesInvCapasTokensDefinicionVariaciones ItemsUnidadesInvCapasTokensDefinicionVariaciones { get; set; } = null!;
}
