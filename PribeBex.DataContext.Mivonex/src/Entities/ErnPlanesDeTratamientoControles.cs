/*
 * Holds one control row of a treatment plan, with the same money, attendance, payment, commission
 * and audit fields as the consultation record. It has no item reference and links only to its plan
 * and the attendance rows.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class ErnPlanesDeTratamientoControles
    {
        public int IdControl { get; set; }
        public int IdPlan { get; set; }
        public decimal Monto { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaControl { get; set; }
        public bool PacienteAsistio { get; set; }
        public DateTime? FechaAsistencia { get; set; }
        public bool PacientePago { get; set; }
        public DateTime? FechaPago { get; set; }
        public bool PagoEnEfectivo { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        /// <summary>
        /// MontoLab, PctComision and MontoComision are stored separately. Nothing here derives
        /// MontoComision from the percentage, so changing one leaves the others as they were.
        /// </summary>
        public decimal MontoLab { get; set; }
        public decimal PctComision { get; set; }
        public decimal MontoComision { get; set; }

        public virtual ErnPlanesDeTratamiento IdPlanNavigation { get; set; }
        public virtual ICollection<ErnPlanesDeTratamientoAsistenciaPaciente> ErnPlanesDeTratamientoAsistenciaPaciente { get; set; } = new List<ErnPlanesDeTratamientoAsistenciaPaciente>();
    }
}
