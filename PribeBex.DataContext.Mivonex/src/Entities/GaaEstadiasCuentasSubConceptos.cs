/*
 * Pairs a concept number with a sub-concept code string and references the owning concept.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaEstadiasCuentasSubConceptos
{
    public int IdConcepto { get; set; }

    public string IdSubConcepto { get; set; }

    public virtual GaaEstadiasCuentasConceptos IdConceptoNavigation { get; set; }
}
