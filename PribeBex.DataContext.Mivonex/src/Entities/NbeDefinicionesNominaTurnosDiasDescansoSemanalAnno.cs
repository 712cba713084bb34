/*
 * Marks one rest day for a shift by an integer week and day, with audit fields and a link back to
 * the shift. Unlike the employee version, it carries no IdContratacion.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class NbeDefinicionesNominaTurnosDiasDescansoSemanalAnno
{
    public string IdCompania { get; set; }

    public string IdDefinicionNomina { get; set; }

    public string IdTurno { get; set; }

    /// <summary>
    /// Semana and Dia are plain ints with no range check here.
    /// </summary>
    public int Semana { get; set; }

    public int Dia { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual NbeDefinicionesNominaTurnos NbeDefinicionesNominaTurnos { get; set; }
}
