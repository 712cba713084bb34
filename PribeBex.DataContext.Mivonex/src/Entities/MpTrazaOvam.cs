/*
 * Trace record for a capture: the capture type, user and optional time, five free string fields, a
 * forced flag and an optional IdPlanilla.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MpTrazaOvam
{
    public int IdTraza { get; set; }

    public string TipoCaptura { get; set; }

    public string Usuario { get; set; }

    public DateTime? Fecha { get; set; }

    public string Pdl { get; set; }

    public string Pd0 { get; set; }

    public string Pd1 { get; set; }

    public string Pd2 { get; set; }

    public string Pd3 { get; set; }

    /// <summary>
    /// Forzado is a plain bool and reads false until set, unlike the nullable Fecha and IdPlanilla.
    /// </summary>
    public bool Forzado { get; set; }

    public int? IdPlanilla { get; set; }
}
