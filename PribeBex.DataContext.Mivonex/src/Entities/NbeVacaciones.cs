/*
 * Records one vacation request for a person under a payroll definition and hiring record. It holds
 * request, departure and return dates, a day count, and approval and cancellation flags with who
 * and when. Payroll days linked to it through CodigoVacacion are kept in a list the constructor
 * creates empty.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeVacaciones
    {
        public NbeVacaciones()
        {
            NbeNominasPersonalJornadas = new List<NbeNominasPersonalJornadas>();
        }

        public int IdVacacion { get; set; }
        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public string IdPersonal { get; set; }
        public string CreadoPor { get; set; }
        public DateTime FechaSolicitud { get; set; }
        public DateTime FechaSalida { get; set; }
        public DateTime FechaReintegro { get; set; }
        public bool Aprobado { get; set; }
        public string AprobadoPor { get; set; }
        public DateTime? AprobadoFecha { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        /// <summary>
        /// Dias is stored and not computed from FechaSalida and FechaReintegro, so changing the
        /// dates does not change it by itself.
        /// </summary>
        public int Dias { get; set; }
        /// <summary>
        /// Aprobado and Anulado are separate bools, so both can be true at once.
        /// </summary>
        public bool Anulado { get; set; }
        public string AnuladoPor { get; set; }
        public DateTime? AnuladoFecha { get; set; }
        public int IdContratacion { get; set; }

        public virtual NbeDefinicionesNominaPersonal NbeDefinicionesNominaPersonal { get; set; }
        public virtual ICollection<NbeNominasPersonalJornadas> NbeNominasPersonalJornadas { get; set; }
    }
}
