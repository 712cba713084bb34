/*
 * Holds one person's working day on a date under a shift. It records actual entry and exit times
 * and minutes of lateness, early exit and overtime. It also has flags for vacation, paid or unpaid
 * leave, day off and no schedule, plus totals for hours and minutes worked, overtime and night
 * work.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeJornadas
    {
        public DateTime Fecha { get; set; }
        public string IdPersonal { get; set; }
        public string IdTurno { get; set; }
        public DateTime? HoraEntrada { get; set; }
        /// <summary>
        /// These counts are nullable and can stay unset, unlike the non-null totals further down,
        /// which default to 0.
        /// </summary>
        public int? MinutosRetardo { get; set; }
        public DateTime? HoraSalida { get; set; }
        public int? MinutosSalidaAnticipada { get; set; }
        public int? MinutosExtra { get; set; }
        public string CalificacionNegativa { get; set; }
        /// <summary>
        /// The flags are nullable bytes rather than bools, so each can be null, zero or another
        /// value.
        /// </summary>
        public byte? Vacaciones { get; set; }
        public string RealizadoManualPor { get; set; }
        public string RealizadoManualMotivo { get; set; }
        public DateTime? DiaFeriado { get; set; }
        public int? DiaSemana { get; set; }
        public byte? PermisoRemunerado { get; set; }
        public byte? PermisoNoRemunerado { get; set; }
        public byte? DiaLibre { get; set; }
        public byte? SinHorario { get; set; }
        public int IdJornada { get; set; }
        public int MinutosMaximoMarcaje { get; set; }
        /// <summary>
        /// Hours and minutes are stored as separate int pairs. A 7 hour 30 minute total is stored
        /// as 7 and 30 only if the writer splits it that way, and nothing here folds minutes above
        /// 59 into hours.
        /// </summary>
        public int HorasTrabajadas { get; set; }
        public int MinutosTrabajados { get; set; }
        public int HorasExtrasTrabajadas { get; set; }
        public int MinutosExtrasTrabajados { get; set; }
        public int HorasNocturnasTrabajadas { get; set; }
        public int MinutosNocturnosTrabajadas { get; set; }
        /// <summary>
        /// EsPrueba keeps test rows next to real ones, so a query that does not filter on it
        /// returns both.
        /// </summary>
        public bool EsPrueba { get; set; }
        public byte TipoJornada { get; set; }
        public int MinutosEntradaTemprana { get; set; }

        public virtual Personal IdPersonalNavigation { get; set; }
    }
}
