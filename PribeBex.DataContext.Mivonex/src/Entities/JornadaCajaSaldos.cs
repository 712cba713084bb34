/*
 * Stores one Monto for a JornadaCaja, split by IdMoneda and IdFormaDePago, and has required
 * navigations to all three related rows.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class JornadaCajaSaldos
{
    public int IdJornada { get; set; }

    public string IdMoneda { get; set; } = null!;

    public string IdFormaDePago { get; set; } = null!;

    /// <summary>
    /// Monto is a non-nullable decimal, so it reads as 0 when unset.
    /// </summary>
    public decimal Monto { get; set; }

    public virtual FormasDePago IdFormaDePagoNavigation { get; set; } = null!;

    public virtual JornadaCaja IdJornadaNavigation { get; set; } = null!;

    public virtual Monedas IdMonedaNavigation { get; set; } = null!;
}
