/*
 * Defines one numbered schedule for an employee. It holds an entry time, hours worked, a break
 * start and break hours, a byte workday type and audit fields, plus the week and day rows that
 * apply it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaPersonalHorarios
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPersonal { get; set; }

    public int IdHorario { get; set; }

    /// <summary>
    /// Start times are full DateTime values, while the durations are decimals. No property derives
    /// an end time, so callers must add them: an entry at 08:00 with HorasJornada 8.5 ends at
    /// 16:30.
    /// </summary>
    public DateTime HoraEntrada { get; set; }

    public decimal HorasJornada { get; set; }

    public DateTime HoraInicioDescanso { get; set; }

    public decimal HorasDescansoJornada { get; set; }

    public byte TipoJornada { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int IdContratacion { get; set; }

    public virtual ICollection<NbeDefinicionesNominaPersonalHorariosSemanaAnno> NbeDefinicionesNominaPersonalHorariosSemanaAnno { get; set; } = new List<NbeDefinicionesNominaPersonalHorariosSemanaAnno>();
}
