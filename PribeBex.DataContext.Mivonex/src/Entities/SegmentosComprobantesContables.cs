/*
 * A journal-entry segment with a description and short name, plus an empty-by-default collection
 * of related pre-entry detail rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class SegmentosComprobantesContables
{
    public int IdSegmento { get; set; }
    public string Descripcion { get; set; }
    public string NombreCorto { get; set; }

    public virtual ICollection<PreAsientosContablesDetalleAsientos> PreAsientosContablesDetalleAsientos { get; set; } = new List<PreAsientosContablesDetalleAsientos>();
}
