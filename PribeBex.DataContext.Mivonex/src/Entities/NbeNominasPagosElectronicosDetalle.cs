/*
 * Holds one person's amount inside an electronic payment batch. It is keyed by the batch's
 * service, origin and number plus company, payroll definition, person and hiring record. It links
 * to the batch and to the person's receiver entry for the payment service.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeNominasPagosElectronicosDetalle
    {
        public string IdServicioPagoNomina { get; set; }
        public string IdOrigen { get; set; }
        public int Numero { get; set; }
        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public string IdPersonal { get; set; }
        /// <summary>
        /// Monto is a decimal, so amounts add up without binary floating-point rounding.
        /// </summary>
        public decimal Monto { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public int IdContratacion { get; set; }

        public virtual NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores { get; set; }
        public virtual NbeNominasPagosElectronicos NbeNominasPagosElectronicos { get; set; }
    }
}
