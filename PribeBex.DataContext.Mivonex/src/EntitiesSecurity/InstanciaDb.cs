/*
 * Holds a single Guid. A new object holds Guid.Empty until it is set.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class InstanciaDb
{
    public Guid InstanciaDb1 { get; set; }
}
