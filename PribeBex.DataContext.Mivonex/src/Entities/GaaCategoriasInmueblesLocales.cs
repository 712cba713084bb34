/*
 * Describes one property or unit category: a type code, a description and a separate sales
 * description, and optional maximum adults, maximum children and bed counts. It links to its type
 * record, its prices and the units in it.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class GaaCategoriasInmueblesLocales
    {
        public string IdCategoria { get; set; }
        public int Tipo { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// The capacity and bed counts are nullable, so null means unset rather than zero.
        /// </summary>
        public int? MaximoAdultos { get; set; }
        public int? MaximoNinos { get; set; }
        public int? CamasIndividuales { get; set; }
        public int? CamasMatrimoniales { get; set; }
        public string DescripcionParaVenta { get; set; }

        public virtual GaaCategoriasInmueblesLocalesTipos TipoNavigation { get; set; }
        public virtual ICollection<GaaCategoriasInmueblesLocalesPrecios> GaaCategoriasInmueblesLocalesPrecios { get; set; } = new List<GaaCategoriasInmueblesLocalesPrecios>();
        public virtual ICollection<GaaInmueblesLocales> GaaInmueblesLocales { get; set; } = new List<GaaInmueblesLocales>();
    }
}
