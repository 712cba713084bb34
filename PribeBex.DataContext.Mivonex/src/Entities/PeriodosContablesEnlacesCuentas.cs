/*
 * Links an accounting period to one chart-of-accounts detail line under a given link id. It
 * carries audit fields and reference properties to both the period and the account line.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PeriodosContablesEnlacesCuentas
{
    public int IdPeriodo { get; set; }

    public int IdPlanDeCuentaDetalle { get; set; }

    /// <summary>
    /// Id del enlace contable - Ver el pojo para más información
    /// </summary>
    public int IdEnlace { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual PeriodosContables IdPeriodoNavigation { get; set; } = null!;

    public virtual PlanesDeCuentaDetalle IdPlanDeCuentaDetalleNavigation { get; set; } = null!;
}
