/*
 * Describes one occupancy category by adult count, optional child count and description, with its
 * prices and the stays that use it.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class GaaCategoriaOcupacionPersona
    {
        public string IdCategoria { get; set; }
        public int Adultos { get; set; }
        /// <summary>
        /// Ninos is nullable while Adultos is not, so a category can leave the child count unset.
        /// </summary>
        public int? Ninos { get; set; }
        public string Descripcion { get; set; }

        public virtual ICollection<GaaCategoriaOcupacionPersonaPrecios> GaaCategoriaOcupacionPersonaPrecios { get; set; } = new List<GaaCategoriaOcupacionPersonaPrecios>();
        public virtual ICollection<GaaEstadiaOcupacionPersonas> GaaEstadiaOcupacionPersonas { get; set; } = new List<GaaEstadiaOcupacionPersonas>();
    }
}
