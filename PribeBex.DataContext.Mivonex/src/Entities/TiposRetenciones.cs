/*
 * A withholding type whose three byte flags and default percentage are all nullable, so any of
 * them may be unset.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposRetenciones
{
    public string IdTipoRetencion { get; set; }

    public string Descripcion { get; set; }

    public byte? AplicaAmonto { get; set; }

    public byte? AplicaAimpuesto { get; set; }

    public byte? Sistema { get; set; }

    public decimal? PorcentajePredeterminado { get; set; }
}
