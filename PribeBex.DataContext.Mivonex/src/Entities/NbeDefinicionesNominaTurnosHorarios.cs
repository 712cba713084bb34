/*
 * Holds one schedule of a payroll definition's shift, keyed by company, payroll definition, shift
 * and an integer schedule id. It carries the entry time, working hours, break start and break
 * hours. Its week-and-day rows repeat those same four key values.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeDefinicionesNominaTurnosHorarios
    {
        public NbeDefinicionesNominaTurnosHorarios()
        {
            // The list starts empty rather than null, so code can add rows to a newly built
            // instance, or loop over them, without a null check.
            NbeDefinicionesNominaTurnosHorariosSemanaAnno = new List<NbeDefinicionesNominaTurnosHorariosSemanaAnno>();
        }

        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public string IdTurno { get; set; }
        public int IdHorario { get; set; }
        public DateTime HoraEntrada { get; set; }
        public decimal HorasJornada { get; set; }
        public DateTime HoraInicioDescanso { get; set; }
        public decimal HorasDescansoJornada { get; set; }
        public byte TipoJornada { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        /// <summary>
        /// Virtual, so a subclass can override the accessor.
        /// </summary>
        public virtual ICollection<NbeDefinicionesNominaTurnosHorariosSemanaAnno> NbeDefinicionesNominaTurnosHorariosSemanaAnno { get; set; }
    }
}
