/*
 * Defines a CodigoVariacion under an IdAplicacion and IdUsuario pair linked to a Tokens row, and
 * gathers the ItemsUnidadesInvCapasTokensVariaciones rows that use it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ItemsUnidadesInvCapasTokensDefinicionVariaciones
{
    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    public string CodigoVariacion { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Tokens Tokens { get; set; } = null!;

    /// <summary>
    /// Starts as an empty List, so code can add to a new instance without a null check.
    /// </summary>
    public virtual ICollection<ItemsUnidadesInvCapasTokensVariaciones> ItemsUnidadesInvCapasTokensVariaciones { get; set; } = new List<ItemsUnidadesInvCapasTokensVariaciones>();
}
