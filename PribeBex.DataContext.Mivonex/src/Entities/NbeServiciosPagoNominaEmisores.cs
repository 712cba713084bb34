/*
 * Holds one issuing account of a payment service, keyed by service and origin. It has an active
 * flag, company name, account number, an optional amount limit and the next batch number. Batches
 * issued from it are kept in a list that starts empty.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeServiciosPagoNominaEmisores
    {
        public NbeServiciosPagoNominaEmisores()
        {
            NbeNominasPagosElectronicos = new List<NbeNominasPagosElectronicos>();
        }

        public string IdServicioPagoNomina { get; set; }
        public string IdOrigen { get; set; }
        public bool Activo { get; set; }
        public string NombreEmpresa { get; set; }
        public string NumeroCuentaEmisora { get; set; }
        /// <summary>
        /// A null MontoLimiteNomina leaves the limit unset.
        /// </summary>
        public decimal? MontoLimiteNomina { get; set; }
        /// <summary>
        /// SiguienteCorrelativoNomina is a plain int that nothing here increments, so the code that
        /// issues a batch number has to update it.
        /// </summary>
        public int SiguienteCorrelativoNomina { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual NbeServiciosPagoNomina IdServicioPagoNominaNavigation { get; set; }
        public virtual ICollection<NbeNominasPagosElectronicos> NbeNominasPagosElectronicos { get; set; }
    }
}
