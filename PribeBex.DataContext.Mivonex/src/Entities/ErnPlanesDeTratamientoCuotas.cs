/*
 * Holds one installment (cuota) of a treatment plan: amount, due date, sequence number, payment
 * state and audit fields. It links to its plan and to attendance rows.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class ErnPlanesDeTratamientoCuotas
    {
        public int IdCuota { get; set; }
        public int IdPlan { get; set; }
        public decimal Monto { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaCuota { get; set; }
        public bool PacientePago { get; set; }
        public DateTime? FechaPago { get; set; }
        public bool PagoEnEfectivo { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        /// <summary>
        /// NumeroCuota is a plain int beside IdCuota, and nothing here enforces uniqueness or
        /// ordering within a plan.
        /// </summary>
        public int NumeroCuota { get; set; }

        public virtual ErnPlanesDeTratamiento IdPlanNavigation { get; set; }
        public virtual ICollection<ErnPlanesDeTratamientoAsistenciaPaciente> ErnPlanesDeTratamientoAsistenciaPaciente { get; set; } = new List<ErnPlanesDeTratamientoAsistenciaPaciente>();
    }
}
