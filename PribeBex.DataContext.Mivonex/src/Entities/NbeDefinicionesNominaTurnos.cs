/*
 * Describes a shift within a payroll definition. It holds audit fields and two rest-day flags,
 * plus the employees assigned to it and its rest-day and schedule rows by week and day.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaTurnos
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdTurno { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Both flags are independent bools that read false by default. Nothing here checks that the
    /// rest-day collection has rows when DiasDescansoSemanalPersonalizados is true.
    /// </summary>
    public bool DiasDescansoSemanalPersonalizados { get; set; }

    public bool DiasDescansoSemanalRotativos { get; set; }

    public virtual NbeDefinicionesNomina NbeDefinicionesNomina { get; set; }

    /// <summary>
    /// Assigning an employee's shift means setting the employee's IdTurno and reference as well as
    /// this collection, because neither side updates the other here.
    /// </summary>
    public virtual ICollection<NbeDefinicionesNominaPersonal> NbeDefinicionesNominaPersonal { get; set; } = new List<NbeDefinicionesNominaPersonal>();

    public virtual ICollection<NbeDefinicionesNominaTurnosDiasDescansoSemanalAnno> NbeDefinicionesNominaTurnosDiasDescansoSemanalAnno { get; set; } = new List<NbeDefinicionesNominaTurnosDiasDescansoSemanalAnno>();

    public virtual ICollection<NbeDefinicionesNominaTurnosHorariosSemanaAnno> NbeDefinicionesNominaTurnosHorariosSemanaAnno { get; set; } = new List<NbeDefinicionesNominaTurnosHorariosSemanaAnno>();
}
