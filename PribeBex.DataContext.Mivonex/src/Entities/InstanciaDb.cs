/*
 * A database instance identified by a Guid. It owns a LicenciasDb collection that starts empty. C#
 * forbids a member named like its class, so the Guid carries the 1 suffix.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class InstanciaDb
{
    public Guid InstanciaDb1 { get; set; }

    public virtual ICollection<LicenciasDb> LicenciasDb { get; set; } = new List<LicenciasDb>();
}
