/*
 * Links an id and description to two required strings, TipoNmrequerido and SubTipoNmrequerido. Its
 * references to TiposCuentasContables and TiposCuentasContablesInformes both start null via null!.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EnlaceCuentas
{
    public int IdEnlace { get; set; }
    public string? Descripcion { get; set; }
    public string TipoNmrequerido { get; set; } = null!;
    public string SubTipoNmrequerido { get; set; } = null!;
    public virtual TiposCuentasContables TipoNmrequeridoNavigation { get; set; } = null!;
    public virtual TiposCuentasContablesInformes TiposCuentasContablesInformes { get; set; } = null!;
}
