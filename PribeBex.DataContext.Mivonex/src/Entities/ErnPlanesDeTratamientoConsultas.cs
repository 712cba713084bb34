/*
 * Holds one consultation of a treatment plan: its amount, scheduled date, attendance and payment
 * state, commission figures and audit fields. It also links to its plan, its item and the
 * attendance rows.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class ErnPlanesDeTratamientoConsultas
    {
        public int IdConsulta { get; set; }
        public int IdPlan { get; set; }
        public decimal Monto { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaConsulta { get; set; }
        public bool PacienteAsistio { get; set; }
        /// <summary>
        /// The attendance flag and this nullable date are independent properties that nothing here
        /// keeps consistent, so check both.
        /// </summary>
        public DateTime? FechaAsistencia { get; set; }
        public bool PacientePago { get; set; }
        public DateTime? FechaPago { get; set; }
        public bool PagoEnEfectivo { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public string IdItem { get; set; }
        public decimal MontoLab { get; set; }
        public decimal PctComision { get; set; }
        public decimal MontoComision { get; set; }

        public virtual Items IdItemNavigation { get; set; }
        public virtual ErnPlanesDeTratamiento IdPlanNavigation { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new instance can take additions at once. A setter can
        /// still replace it with null.
        /// </summary>
        public virtual ICollection<ErnPlanesDeTratamientoAsistenciaPaciente> ErnPlanesDeTratamientoAsistenciaPaciente { get; set; } = new List<ErnPlanesDeTratamientoAsistenciaPaciente>();
    }
}
