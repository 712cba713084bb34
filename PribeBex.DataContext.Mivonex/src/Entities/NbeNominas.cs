/*
 * Represents one payroll run for a company and payroll definition, identified by month and period
 * number. It holds the period's from and to dates, a current state, an optional minimum wage and a
 * currency. It owns lists of holidays, per-person results and per-person working days, each
 * created empty in the constructor. Each of those child rows repeats IdCompania,
 * IdDefinicionNomina, Mes and PeriodoMes.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeNominas
    {
        public NbeNominas()
        {
            NbeNominasFeriados = new List<NbeNominasFeriados>();
            NbeNominasPersonal = new List<NbeNominasPersonal>();
            NbeNominasPersonalJornadas = new List<NbeNominasPersonalJornadas>();
        }

        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        /// <summary>
        /// Mes is a DateTime, so two values in the same month compare unequal if their day or time
        /// parts differ.
        /// </summary>
        public DateTime Mes { get; set; }
        public int PeriodoMes { get; set; }
        public int TipoPeriodoMes { get; set; }
        public DateTime PeriodoMesDesde { get; set; }
        public DateTime PeriodoMesHasta { get; set; }
        public int EstadoActual { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        /// <summary>
        /// SalarioMinimo is nullable, so a run can leave the minimum wage unset.
        /// </summary>
        public decimal? SalarioMinimo { get; set; }
        public string IdMoneda { get; set; }

        public virtual Monedas IdMonedaNavigation { get; set; }
        public virtual NbeDefinicionesNomina NbeDefinicionesNomina { get; set; }
        public virtual ICollection<NbeNominasFeriados> NbeNominasFeriados { get; set; }
        public virtual ICollection<NbeNominasPersonal> NbeNominasPersonal { get; set; }
        public virtual ICollection<NbeNominasPersonalJornadas> NbeNominasPersonalJornadas { get; set; }
    }
}
