/*
 * Summarizes a seller's dashboard from three movement reports: pending web orders, pending orders
 * and completed sales. Counts and amounts are recomputed on each read, and every figure treats a
 * null report as zero. Equality compares only these derived figures, so two models with different
 * sellers or rows still compare equal when all the totals match.
 */
using System;
using System.Linq;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones;
using PribeBex.Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas;
using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Models.Ventas;

#nullable enable


public class DashboardPedidosActivosModel : IEquatable<DashboardPedidosActivosModel>
{
    public ModelBaseNombre? Vendedor { get; set; }

    public ReporteVentasMovimientos? OrdenesWebPendientes { get; set; } = new();
    public ReporteVentasMovimientos? PedidosPendientes { get; set; } = new();
    public ReporteVentasMovimientos? VentasRealizadas { get; set; } = new();

    public int TotalOrdenesWebPendientes => OrdenesWebPendientes?.Count ?? 0;
    /// <summary>
    /// Unlike the web-order count, pending orders and sales count only rows with a document number,
    /// while the amount sums still include every row.
    /// </summary>
    public int TotalPedidosPendientes => PedidosPendientes?.Count(c => c.NumeroDocumento is not null) ?? 0;
    public int TotalVentasRealizadas => VentasRealizadas?.Count(c => c.NumeroDocumento is not null) ?? 0;

    public decimal MontoOrdenesWebPendientes => OrdenesWebPendientes?.Sum(v => v.Monto.Monto) ?? 0;
    public decimal MontoPedidosPendientes => PedidosPendientes?.Sum(v => v.Monto.Monto) ?? 0;
    public decimal MontoVentasRealizadas => VentasRealizadas?.Sum(v => v.Monto.Monto) ?? 0;

    /// <summary>
    /// Counts pending orders whose validation flag is active; rows with no validation object are
    /// left out.
    /// </summary>
    public int TotalPedidosEnValidacion => PedidosPendientes?.Count(v => v.ValidacionIniciada?.Activo == true) ?? 0;

    public int TotalOrdenesWebFinalizadas => OrdenesWebPendientes?.Count(v => v.DatosPedidoWeb?.Finalizado?.Activo == true) ?? 0;

    /// <summary>
    /// Each comparison recomputes all counts and sums on both sides, walking the three reports
    /// every time.
    /// </summary>
    public bool Equals(DashboardPedidosActivosModel? other)
    {
        if (other is null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        return TotalOrdenesWebPendientes == other.TotalOrdenesWebPendientes
            && TotalPedidosPendientes == other.TotalPedidosPendientes
            && TotalVentasRealizadas == other.TotalVentasRealizadas
            && MontoOrdenesWebPendientes == other.MontoOrdenesWebPendientes
            && MontoPedidosPendientes == other.MontoPedidosPendientes
            && MontoVentasRealizadas == other.MontoVentasRealizadas
            && TotalPedidosEnValidacion == other.TotalPedidosEnValidacion
            && TotalOrdenesWebFinalizadas == other.TotalOrdenesWebFinalizadas;
    }

}
