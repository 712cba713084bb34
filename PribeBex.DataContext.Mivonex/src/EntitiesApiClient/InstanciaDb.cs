/*
 * Wraps a single Guid in a partial class with no other members or behavior.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesApiClient;

public partial class InstanciaDb
{
    public Guid InstanciaDb1 { get; set; }
}
