/*
 * One receivable row. Its balance is Monto minus Pagado, and it counts as overdue against
 * FechaHoy, which the caller sets.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Dto.Mivonex.Models.Cobranzas;

public class RenglonCXC: ObservableObject
{
    private decimal _pagoReportado;

    public string? C { get; set; }
    public string S { get; set; }
    public int IdMovimientoCuenta { get; set; }
    public decimal Monto { get; set; }
    public decimal Pagado { get; set; }
    public decimal Saldo => Monto - Pagado;
    public DateTime FechaMovimiento { get; set; }
    public DateTime Vence { get; set; }

    public DateTime FechaHoy { get; set; }
    /// <summary>
    /// A row becomes overdue only after the due date; on the due date itself it is still current.
    /// </summary>
    public bool Vencido => FechaHoy > Vence;
    public bool Vigente => FechaHoy <= Vence;
    public decimal PagoReportado { get => _pagoReportado; set => SetProperty(ref _pagoReportado, value); }
    public string Concepto { get; set; }
    /// <summary>
    /// Example: Monto 200, Pagado 50 and PagoReportado 30 give 120.
    /// </summary>
    public decimal SaldoIncluyendoReportado => Saldo - PagoReportado;
}
