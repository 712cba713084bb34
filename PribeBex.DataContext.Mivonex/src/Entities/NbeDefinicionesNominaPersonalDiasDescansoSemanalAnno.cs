/*
 * Marks one rest day for an employee by an integer week and day. It carries audit fields and
 * IdContratacion and links back to the employee's payroll entry.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaPersonalDiasDescansoSemanalAnno
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdPersonal { get; set; }

    /// <summary>
    /// Semana and Dia are plain ints with no range check here.
    /// </summary>
    public int Semana { get; set; }

    public int Dia { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int IdContratacion { get; set; }

    public virtual NbeDefinicionesNominaPersonal NbeDefinicionesNominaPersonal { get; set; }
}
