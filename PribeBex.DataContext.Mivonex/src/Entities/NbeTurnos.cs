/*
 * Defines a shift with a description and optional active, night, type and no-schedule markers. It
 * owns its versioned schedules and the people assigned to it; the constructor creates both lists
 * empty.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeTurnos
    {
        public NbeTurnos()
        {
            NbeHorariosTurnos = new List<NbeHorariosTurnos>();
            NbeTurnosPersonal = new List<NbeTurnosPersonal>();
        }

        public string IdTurno { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Activo, Nocturno and SinHorario are nullable bytes, so each can be null, zero or another
        /// value.
        /// </summary>
        public byte? Activo { get; set; }
        public byte? Nocturno { get; set; }
        public int? Tipo { get; set; }
        public byte? SinHorario { get; set; }

        public virtual ICollection<NbeHorariosTurnos> NbeHorariosTurnos { get; set; }
        public virtual ICollection<NbeTurnosPersonal> NbeTurnosPersonal { get; set; }
    }
}
