/*
 * Describes one accounting period of a company: its opening and closing dates, closed flag, chart
 * of accounts, cost-centre settings, monthly-closing option and currency. Periods form a chain
 * through IdPeriodoAnterior. IdPeriodoAnteriorNavigation points to the previous period, and
 * InverseIdPeriodoAnteriorNavigation lists the periods that name this one as previous. The
 * remaining collections gather the months, journal entries, account links and opening balances of
 * the period.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PeriodosContables
{
    public int IdPeriodo { get; set; }

    public string IdCompania { get; set; } = null!;

    public DateTime FechaApertura { get; set; }

    public DateTime FechaCierre { get; set; }

    public bool PeriodoCerrado { get; set; }

    public string? PlanDeCuentas { get; set; }

    public int CentrosDeCostoTipo { get; set; }

    public string? CentrosDeCosto { get; set; }

    public bool AplicaCierresMensuales { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// This is nullable, so a period with no predecessor leaves it null and
    /// IdPeriodoAnteriorNavigation stays null too.
    /// </summary>
    public int? IdPeriodoAnterior { get; set; }

    public string MonedaTransaccion { get; set; } = null!;

    public virtual ICollection<AsientosContables> AsientosContables { get; set; } = new List<AsientosContables>();

    public virtual ArbolesAuxiliares? ArbolesAuxiliares { get; set; }

    public virtual ICollection<PeriodosContables> InverseIdPeriodoAnteriorNavigation { get; set; } = new List<PeriodosContables>();

    public virtual ICollection<PeriodosContablesEnlacesCuentas> PeriodosContablesEnlacesCuentas { get; set; } = new List<PeriodosContablesEnlacesCuentas>();

    public virtual ICollection<PeriodosContablesMeses> PeriodosContablesMeses { get; set; } = new List<PeriodosContablesMeses>();

    public virtual ICollection<SaldosInicialesPeriodo> SaldosInicialesPeriodo { get; set; } = new List<SaldosInicialesPeriodo>();

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;

    public virtual PeriodosContables? IdPeriodoAnteriorNavigation { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;

    public virtual PlanesDeCuenta? PlanDeCuentasNavigation { get; set; }
}
