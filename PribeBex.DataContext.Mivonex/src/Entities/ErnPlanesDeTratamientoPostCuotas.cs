/*
 * Holds the same installment fields as the treatment-plan installment record, including the
 * sequence number and payment state. It links only to its plan and has no attendance collection.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class ErnPlanesDeTratamientoPostCuotas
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
        public int NumeroCuota { get; set; }

        public virtual ErnPlanesDeTratamiento IdPlanNavigation { get; set; }
    }
}
