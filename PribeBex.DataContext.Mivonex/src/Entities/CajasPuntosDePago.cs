/*
 * Pairs one Cajas with one PuntosDePago by their string keys, with a required navigation to each
 * side.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CajasPuntosDePago
{
    public string IdCaja { get; set; } = null!;

    public string IdPuntoDePago { get; set; } = null!;

    public virtual Cajas IdCajaNavigation { get; set; } = null!;

    public virtual PuntosDePago IdPuntoDePagoNavigation { get; set; } = null!;
}
