/*
 * Lists one holiday date inside a payroll run, with a regional flag and a reason. It is tied to
 * the run by company, payroll definition, month and period.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeNominasFeriados
    {
        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public DateTime Mes { get; set; }
        public int PeriodoMes { get; set; }
        public DateTime Fecha { get; set; }
        /// <summary>
        /// EsRegional is a non-null bool, so a new row defaults to false.
        /// </summary>
        public bool EsRegional { get; set; }
        public string Motivo { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual NbeNominas NbeNominas { get; set; }
    }
}
