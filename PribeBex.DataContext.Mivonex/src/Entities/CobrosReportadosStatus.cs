/*
 * One status entry in a reported payment's history: the status code, who set it, when, and an
 * optional comment.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CobrosReportadosStatus
{
    public int IdCobroReportadoStatus { get; set; }

    public int IdCobroReportado { get; set; }

    /// <summary>
    /// A plain int with no enum; the meaning of each value is defined outside this class.
    /// </summary>
    public int Status { get; set; }

    public string StatusPor { get; set; } = null!;

    public DateTime StatusFecha { get; set; }

    public string? StatusComentarios { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public virtual CobrosReportados IdCobroReportadoNavigation { get; set; } = null!;
}
