/*
 * Holds one commission scheme for a company and site, with an active flag and audit fields. It
 * also holds the owning site record and its gross-sales route tiers.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class EsquemasComisiones
    {
        public string IdCompania { get; set; }
        public string IdSedeCompania { get; set; }
        public string IdEsquema { get; set; }
        public bool Activo { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual CompaniasSede CompaniasSede { get; set; }
        /// <summary>
        /// Empty on creation, so tiers can be added right away.
        /// </summary>
        public virtual ICollection<EsquemasComisionesVentasBrutasRutas> EsquemasComisionesVentasBrutasRutas { get; set; } = new List<EsquemasComisionesVentasBrutasRutas>();
    }
}
