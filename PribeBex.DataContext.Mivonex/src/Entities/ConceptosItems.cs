/*
 * Heads a group of item concept lines, with a creation time, an optional creator and an integer
 * type. The constructor starts ConceptosItemsDetalle empty so lines can be added at once.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class ConceptosItems
    {
        public ConceptosItems()
        {
            ConceptosItemsDetalle = new List<ConceptosItemsDetalle>();
        }

        public int IdConceptoItem { get; set; }
        public DateTime Creado { get; set; }
        public string? CreadoPor { get; set; }
        public int Tipo { get; set; }

        public virtual ICollection<ConceptosItemsDetalle> ConceptosItemsDetalle { get; set; }
    }
}
