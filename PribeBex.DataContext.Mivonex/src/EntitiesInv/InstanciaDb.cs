/*
 * Holds a single Guid value, which is Guid.Empty on a new instance until set.
 */
#nullable disable
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class InstanciaDb
{
    public Guid InstanciaDb1 { get; set; }
}
