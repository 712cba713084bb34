/*
 * Describes an error code with a text and a byte SePuedeReintentar. It holds a collection of
 * EcRenombrarCodigos objects that is empty on a new instance.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcRenombrarCodigosError
{
    public int IdCodigoError { get; set; }
    public string Descripcion { get; set; } = null!;
    public byte SePuedeReintentar { get; set; }
    public virtual ICollection<EcRenombrarCodigos> EcRenombrarCodigos { get; set; } = new List<EcRenombrarCodigos>();
}
