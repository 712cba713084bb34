/*
 * Pairs one Cajas with one FormasDePago by their string keys, with a required navigation to each
 * side.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CajasFormasDePago
{
    public string IdCaja { get; set; } = null!;

    public string IdFormaDePago { get; set; } = null!;

    public virtual Cajas IdCajaNavigation { get; set; } = null!;

    public virtual FormasDePago IdFormaDePagoNavigation { get; set; } = null!;
}
