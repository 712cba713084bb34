/*
 * Assigns an employee schedule to a given week and day. The row links both to the employee's
 * payroll entry and to the schedule it uses.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaPersonalHorariosSemanaAnno
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPersonal { get; set; }

    /// <summary>
    /// IdHorario is set apart from the schedule reference, so the two must be updated together.
    /// </summary>
    public int IdHorario { get; set; }

    public int Semana { get; set; }

    public int Dia { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int IdContratacion { get; set; }

    public virtual NbeDefinicionesNominaPersonal NbeDefinicionesNominaPersonal { get; set; }

    public virtual NbeDefinicionesNominaPersonalHorarios NbeDefinicionesNominaPersonalHorarios { get; set; }
}
