/*
 * Holds one ErogacionBancos code with its description, a nullable byte active marker and audit
 * fields. It also holds the bank movements that point to it.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class ErogacionBancos
    {
        public string IdErogacion { get; set; }
        public string Descripcion { get; set; }
        public byte? Activo { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual ICollection<MovimientoBancos> MovimientoBancos { get; set; } = new List<MovimientoBancos>();
    }
}
