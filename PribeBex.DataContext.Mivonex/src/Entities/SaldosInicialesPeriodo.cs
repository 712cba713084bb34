/*
 * An opening balance for one detail account in one accounting period, keyed by the two ints, with
 * audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class SaldosInicialesPeriodo
{
    public int IdPeriodo { get; set; }
    public int CodigoCuentaDetalle { get; set; }
    public decimal Saldo { get; set; }
    public byte[] Rwvs { get; set; }
    public string ModificadoPor { get; set; }
    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Both navigations start null and must be assigned before being dereferenced.
    /// </summary>
    public virtual PlanesDeCuentaDetalle CodigoCuentaDetalleNavigation { get; set; } = null!;
    public virtual PeriodosContables IdPeriodoNavigation { get; set; } = null!;
}
