/*
 * A client balance per company site, with pending and overdue totals, a last payment date and a
 * currency. It also navigates to the site, the currency and the client.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class SaldosClientes
{
    public string Id { get; set; } = null!;
    public string IdCompania { get; set; } = null!;
    public string IdSedeCompania { get; set; } = null!;
    public DateTime Actualizado { get; set; }
    /// <summary>
    /// A stored flag; nothing in this class sets it or refreshes Actualizado.
    /// </summary>
    public bool HayQueActualizar { get; set; }
    public decimal SaldoPendiente { get; set; }
    public decimal SaldoVencido { get; set; }
    /// <summary>
    /// The 30, 60 and 90 buckets are independent columns. Nothing here sums them or checks them
    /// against SaldoVencido.
    /// </summary>
    public decimal SaldoVencido30 { get; set; }
    public decimal SaldoVencido60 { get; set; }
    public decimal SaldoVencido90 { get; set; }
    public DateTime? FechaUltimoPago { get; set; }
    public string IdMoneda { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;
    public virtual Monedas IdMonedaNavigation { get; set; } = null!;
    public virtual Clientes IdNavigation { get; set; } = null!;
}
