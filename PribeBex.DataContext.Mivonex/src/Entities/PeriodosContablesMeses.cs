/*
 * Holds one month within an accounting period: its due date, closed flag, and the starting and
 * next numbers of its correlative sequence. Its collections hold the journal entries and vouchers
 * recorded in that month.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PeriodosContablesMeses
{
    public int IdPeriodo { get; set; }

    public int IdMes { get; set; }

    public DateTime Vence { get; set; }

    public bool MesCerrado { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int CorrelativoInicial { get; set; }

    /// <summary>
    /// SiguienteCorrelativo is stored apart from CorrelativoInicial, and nothing in this class
    /// advances it.
    /// </summary>
    public int SiguienteCorrelativo { get; set; }

    public virtual ICollection<AsientosContables> AsientosContables { get; set; } = new List<AsientosContables>();

    public virtual ICollection<ComprobantesContables> ComprobantesContables { get; set; } = new List<ComprobantesContables>();

    public virtual PeriodosContables IdPeriodoNavigation { get; set; } = null!;
}
