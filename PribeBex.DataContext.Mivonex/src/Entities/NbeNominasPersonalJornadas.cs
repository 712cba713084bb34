/*
 * Records one day of a person in a payroll run. It has flags for holiday, rest, worked and
 * unexcused absence, a byte day type, day and night hours, the normal day salary, scheduled and
 * actual entry times, and optional durations. CodigoVacacion and CodigoAusencia can point to a
 * vacation and an absence request; both are nullable, so a day may have neither.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeNominasPersonalJornadas
    {
        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public DateTime Mes { get; set; }
        public int PeriodoMes { get; set; }
        public string IdPersonal { get; set; }
        public DateTime Dia { get; set; }
        public bool Feriado { get; set; }
        public bool Descanso { get; set; }
        public bool Trabajado { get; set; }
        public bool AusenciaInjustificada { get; set; }
        public byte TipoJornada { get; set; }
        /// <summary>
        /// Hours are decimals, so 7.5 holds seven and a half hours.
        /// </summary>
        public decimal HorasJornadaDiurna { get; set; }
        public decimal HorasJornadaNocturna { get; set; }
        public decimal SalarioNormalDia { get; set; }
        public DateTime? FechaHorarioEntrada { get; set; }
        public DateTime? FechaEfectivaEntrada { get; set; }
        /// <summary>
        /// DuracionTurno, DuracionDescanso and DuracionHorasExtras are nullable and may stay unset.
        /// </summary>
        public decimal? DuracionTurno { get; set; }
        public decimal? DuracionDescanso { get; set; }
        public decimal? DuracionHorasExtras { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public int? CodigoVacacion { get; set; }
        public int? CodigoAusencia { get; set; }
        public int IdContratacion { get; set; }
        /// <summary>
        /// EsDia31 is stored as its own flag and is not computed from Dia here.
        /// </summary>
        public bool EsDia31 { get; set; }

        public virtual NbeAusenciasSolicitadas CodigoAusenciaNavigation { get; set; }
        public virtual NbeVacaciones CodigoVacacionNavigation { get; set; }
        public virtual NbeDefinicionesNominaPersonal NbeDefinicionesNominaPersonal { get; set; }
        public virtual NbeNominas NbeNominas { get; set; }
    }
}
