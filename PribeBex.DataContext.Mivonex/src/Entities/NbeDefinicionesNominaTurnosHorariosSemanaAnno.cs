/*
 * Marks one week number and day number on which a payroll-definition shift schedule applies. It
 * carries the same four key fields as its parent schedule and points back both to the shift and to
 * that schedule.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeDefinicionesNominaTurnosHorariosSemanaAnno
    {
        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public string IdTurno { get; set; }
        public int IdHorario { get; set; }
        /// <summary>
        /// Semana and Dia are plain ints, and nothing here limits their range.
        /// </summary>
        public int Semana { get; set; }
        public int Dia { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual NbeDefinicionesNominaTurnos NbeDefinicionesNominaTurnos { get; set; }
        public virtual NbeDefinicionesNominaTurnosHorarios NbeDefinicionesNominaTurnosHorarios { get; set; }
    }
}
