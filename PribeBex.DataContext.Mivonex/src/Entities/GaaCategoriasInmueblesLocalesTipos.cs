/*
 * Lookup row giving an int id and name for property or unit category types, plus the categories of
 * each type.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class GaaCategoriasInmueblesLocalesTipos
    {
        public int Id { get; set; }
        public string Nombre { get; set; }

        public virtual ICollection<GaaCategoriasInmueblesLocales> GaaCategoriasInmueblesLocales { get; set; } = new List<GaaCategoriasInmueblesLocales>();
    }
}
