/*
 * Marks a week number and day number as a rest day for one shift schedule. It uses the same shift
 * id and schedule code as its parent.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeHorariosTurnosDiasDescansoSemanalAnno
    {
        public string IdTurno { get; set; }
        public int CodigoHorario { get; set; }
        /// <summary>
        /// Semana and Dia are ints with no bounds enforced here.
        /// </summary>
        public int Semana { get; set; }
        public int Dia { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual NbeHorariosTurnos NbeHorariosTurnos { get; set; }
    }
}
