/*
 * A small record of an IdLineaPreactiva string with an optional date and IdPlanilla, and no
 * navigations.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class LineasPreactivas
{
    public string IdLineaPreactiva { get; set; } = null!;

    public DateTime? Fecha { get; set; }

    public int? IdPlanilla { get; set; }
}
