/*
 * Holds license data for one InstanciaDb and IdModulo: three required strings ClaveA, ClaveB and
 * ClaveC, an optional expiry, a Verificacion byte array and a demo flag.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class LicenciasDb
{
    public Guid InstanciaDb { get; set; }

    public string IdModulo { get; set; } = null!;

    public string ClaveA { get; set; } = null!;

    public string ClaveB { get; set; } = null!;

    public string ClaveC { get; set; } = null!;

    public byte[]? Rwvs { get; set; }

    public DateTime? Expiracion { get; set; }

    public byte[]? Verificacion { get; set; }

    /// <summary>
    /// EsDemo is a plain bool, so a new instance starts as false.
    /// </summary>
    public bool EsDemo { get; set; }

    public virtual InstanciaDb InstanciaDbNavigation { get; set; } = null!;
}
