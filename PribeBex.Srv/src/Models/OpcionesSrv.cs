/*
 * PrecioConImpuestoIncluido stays null when unset, which is distinct from false.
 */
namespace PribeBex.Srv.Models;

public class OpcionesSrv
{
    public bool NoEmitirComandas { get; set; } = false;

    public bool? PrecioConImpuestoIncluido { get; set; } = null;
}
