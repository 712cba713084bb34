/*
 * Describes a payroll payment service with a description, company name, Rifempresa and country. It
 * owns two lists, both created empty in the constructor: issuer accounts that send payments, which
 * carry IdServicioPagoNomina back to this row, and per-person receiver entries.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeServiciosPagoNomina
    {
        public NbeServiciosPagoNomina()
        {
            // The empty lists let a new service get issuers or receivers before saving, without
            // null checks.
            NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores = new List<NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores>();
            NbeServiciosPagoNominaEmisores = new List<NbeServiciosPagoNominaEmisores>();
        }

        public string IdServicioPagoNomina { get; set; }
        public string Descripcion { get; set; }
        public string NombreEmpresa { get; set; }
        public string Rifempresa { get; set; }
        public string IdPais { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual ICollection<NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores> NbeDefinicionesNominaPersonalServiciosPagoNominaReceptores { get; set; }
        public virtual ICollection<NbeServiciosPagoNominaEmisores> NbeServiciosPagoNominaEmisores { get; set; }
    }
}
