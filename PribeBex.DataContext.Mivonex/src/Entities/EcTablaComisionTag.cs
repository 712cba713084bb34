/*
 * A commission entry with a required id and description. AplicaSobre, Beneficiarios, Tag and the
 * decimal Porcentaje are all optional.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcTablaComisionTag
{
    public string IdecTablaComisionTag { get; set; } = null!;
    public string Descripcion { get; set; } = null!;
    public int? AplicaSobre { get; set; }
    public int? Beneficiarios { get; set; }
    public string? Tag { get; set; }
    public decimal? Porcentaje { get; set; }
}
