/*
 * Mirrors SaldosClientes and SaldosPersonal, but IdNavigation points to a Proveedores record.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class SaldosProveedores
{
    public string Id { get; set; } = null!;
    public string IdCompania { get; set; } = null!;
    public string IdSedeCompania { get; set; } = null!;
    public DateTime Actualizado { get; set; }
    public bool HayQueActualizar { get; set; }
    public decimal SaldoPendiente { get; set; }
    public decimal SaldoVencido { get; set; }
    public decimal SaldoVencido30 { get; set; }
    /// <summary>
    /// Each overdue bucket is stored on its own, and no total is derived in this class.
    /// </summary>
    public decimal SaldoVencido60 { get; set; }
    public decimal SaldoVencido90 { get; set; }
    public DateTime? FechaUltimoPago { get; set; }
    public string IdMoneda { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;
    public virtual Monedas IdMonedaNavigation { get; set; } = null!;
    public virtual Proveedores IdNavigation { get; set; } = null!;
}
