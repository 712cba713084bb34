/*
 * Defines one versioned schedule of a shift. It holds optional start, end and cut-off times, a
 * working-day length in minutes, tolerance windows around start and exit, a break length, and caps
 * on fractions for lateness, early exit, overtime and early entry. It belongs to one shift through
 * IdTurnoNavigation and owns week-and-day rest rows, whose list the constructor creates empty.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeHorariosTurnos
    {
        public NbeHorariosTurnos()
        {
            NbeHorariosTurnosDiasDescansoSemanalAnno = new List<NbeHorariosTurnosDiasDescansoSemanalAnno>();
        }

        public string IdTurno { get; set; }
        public int CodigoHorario { get; set; }
        public byte? S1 { get; set; }
        public byte? S2 { get; set; }
        public byte? S3 { get; set; }
        public byte? S4 { get; set; }
        public byte? S5 { get; set; }
        public byte? S6 { get; set; }
        public byte? S7 { get; set; }
        /// <summary>
        /// These times are nullable, so a schedule may leave any of them unset, and code that reads
        /// them has to handle null.
        /// </summary>
        public DateTime? Inicio { get; set; }
        public DateTime? Fin { get; set; }
        public DateTime? RetardoMaximo { get; set; }
        public DateTime? SalidaTempranaMaxima { get; set; }
        public DateTime? LlegadaMinima { get; set; }
        public DateTime? HoraCierre { get; set; }
        /// <summary>
        /// VersionHorario is a plain int; nothing here raises it when the schedule changes.
        /// </summary>
        public int VersionHorario { get; set; }
        /// <summary>
        /// The minute and fraction values are non-null ints that default to 0 on a new instance. A
        /// zero therefore does not show whether the value was ever set.
        /// </summary>
        public int MinutosDuracionJornada { get; set; }
        public int MinutosAntesInicio { get; set; }
        public int MinutosDespuesInicio { get; set; }
        public int MinutosAntesSalida { get; set; }
        public int MinutosDespuesSalida { get; set; }
        public int MinutosBreak { get; set; }
        public int MaximoFraccionRetardo { get; set; }
        public int MaximoFraccionSalidaTemprana { get; set; }
        public int MaximoFraccionExtra { get; set; }
        public int MaximoFraccionEntradaTemprana { get; set; }

        public virtual NbeTurnos IdTurnoNavigation { get; set; }
        /// <summary>
        /// Each rest row repeats IdTurno and CodigoHorario from this schedule.
        /// </summary>
        public virtual ICollection<NbeHorariosTurnosDiasDescansoSemanalAnno> NbeHorariosTurnosDiasDescansoSemanalAnno { get; set; }
    }
}
