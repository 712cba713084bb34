/*
 * Represents one numbered electronic payment batch for a payroll payment service and origin. It
 * holds creation data, a total amount and approval fields. It belongs to one issuer through
 * NbeServiciosPagoNominaEmisores and owns detail rows that repeat IdServicioPagoNomina, IdOrigen
 * and Numero; the constructor creates their list empty.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeNominasPagosElectronicos
    {
        public NbeNominasPagosElectronicos()
        {
            NbeNominasPagosElectronicosDetalle = new List<NbeNominasPagosElectronicosDetalle>();
        }

        public string IdServicioPagoNomina { get; set; }
        public string IdOrigen { get; set; }
        public int Numero { get; set; }
        public DateTime Creado { get; set; }
        public string CreadoPor { get; set; }
        /// <summary>
        /// Monto is stored on the batch itself; nothing in this class sums the detail amounts into
        /// it.
        /// </summary>
        public decimal Monto { get; set; }
        /// <summary>
        /// Aprobado is a required bool, while the approver and approval date are optional.
        /// </summary>
        public bool Aprobado { get; set; }
        public string AprobadoPor { get; set; }
        public DateTime? AprobadoFecha { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual NbeServiciosPagoNominaEmisores NbeServiciosPagoNominaEmisores { get; set; }
        public virtual ICollection<NbeNominasPagosElectronicosDetalle> NbeNominasPagosElectronicosDetalle { get; set; }
    }
}
