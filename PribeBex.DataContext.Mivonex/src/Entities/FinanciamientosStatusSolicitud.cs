/*
 * Lookup row for financing request statuses, holding an id, a description and a status type code,
 * together with the financings that use it.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class FinanciamientosStatusSolicitud
    {
        public int IdStatus { get; set; }
        public string Descripcion { get; set; }
        public int TipoStatus { get; set; }

        public virtual ICollection<Financiamientos> Financiamientos { get; set; } = new List<Financiamientos>();
    }
}
