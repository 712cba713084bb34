/*
 * Describes one JornadaCaja from opening to closing, with cashier, counters and a previous
 * balance. It owns the JornadaCajaSaldos balances and the MovimientoCaja rows of that jornada.
 * IdJornada is the only non-nullable scalar, so every other value can be absent.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class JornadaCaja
{
    public int IdJornada { get; set; }

    public DateTime? FechaApertura { get; set; }

    /// <summary>
    /// A null FechaCierre means no closing time has been stored yet.
    /// </summary>
    public DateTime? FechaCierre { get; set; }

    public string? CierreRealizadoPor { get; set; }

    public int? NumeroMovimientos { get; set; }

    public decimal? SaldoAnterior { get; set; }

    public string? IdCaja { get; set; }

    public string? IdCompania { get; set; }

    public string? IdSedeCompania { get; set; }

    public int? IdLoteTransporte { get; set; }

    /// <summary>
    /// TotalVentas, TotalCompras and TotalMc are declared as nullable int rather than decimal, so
    /// they can hold only whole numbers.
    /// </summary>
    public int? TotalVentas { get; set; }

    public int? TotalCompras { get; set; }

    public int? TotalMc { get; set; }

    public string? NombreCajero { get; set; }

    public string? MonedaTransaccion { get; set; }

    public virtual Monedas? MonedaTransaccionNavigation { get; set; }

    /// <summary>
    /// Each JornadaCajaSaldos row points back to this class through IdJornada and
    /// IdJornadaNavigation.
    /// </summary>
    public virtual ICollection<JornadaCajaSaldos> JornadaCajaSaldos { get; set; } = new List<JornadaCajaSaldos>();

    public virtual ICollection<MovimientoCaja> MovimientoCaja { get; set; } = new List<MovimientoCaja>();
}
