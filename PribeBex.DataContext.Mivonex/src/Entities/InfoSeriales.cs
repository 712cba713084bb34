/*
 * Holds extra data for one serial. This covers up to five text pairs in T01 to T05 and V01 to V05,
 * a next value, a format byte, a hex string and five alternate strings.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class InfoSeriales
{
    public string Serial { get; set; } = null!;

    public string? T01 { get; set; }

    public string? V01 { get; set; }

    public string? T02 { get; set; }

    public string? V02 { get; set; }

    public string? T03 { get; set; }

    public string? V03 { get; set; }

    public string? T04 { get; set; }

    public string? V04 { get; set; }

    public string? T05 { get; set; }

    public string? V05 { get; set; }

    public string? Siguiente { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte Formato { get; set; }

    public string Hex { get; set; } = null!;

    /// <summary>
    /// NumeroAlternos is an int kept apart from Alterno01 to Alterno05, and nothing here ties it to
    /// how many of them hold data.
    /// </summary>
    public int NumeroAlternos { get; set; }

    public string Alterno01 { get; set; } = null!;

    public string Alterno02 { get; set; } = null!;

    public string Alterno03 { get; set; } = null!;

    public string Alterno04 { get; set; } = null!;

    public string Alterno05 { get; set; } = null!;
}
