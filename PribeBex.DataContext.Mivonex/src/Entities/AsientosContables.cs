/*
 * Header of one accounting entry: company, period and month, class and type, validation and
 * voiding state, and an optional sequential number. Its lines live in AsientosContablesDetalle,
 * its numbering records in AsientosContablesCorrelativos, and related pre-entries in
 * PreAsientosContables.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AsientosContables
{
    public int IdAsiento { get; set; }

    public string IdCompania { get; set; } = null!;

    public int IdPeriodo { get; set; }

    /// <summary>
    /// FechaAsiento is nullable, so an entry can exist without a date.
    /// </summary>
    public DateTime? FechaAsiento { get; set; }

    public string Concepto { get; set; } = null!;

    public int Clase { get; set; }

    public string Tipo { get; set; } = null!;

    public int Origen { get; set; }

    /// <summary>
    /// Valido and Anulado are independent flags, each with its own who and when fields that stay
    /// null until set; nothing here stops both being true.
    /// </summary>
    public bool Valido { get; set; }

    public string? ValidoPor { get; set; }

    public DateTime? ValidoFecha { get; set; }

    public bool Anulado { get; set; }

    public string? AnuladoPor { get; set; }

    public DateTime? AnuladoFecha { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// IdMes pairs with IdPeriodo for the month inside the period reached through
    /// PeriodosContablesMeses.
    /// </summary>
    public int IdMes { get; set; }

    public int? NumeroCorrelativo { get; set; }

    public virtual ClasesAsientosContables ClaseNavigation { get; set; } = null!;

    public virtual ICollection<AsientosContablesCorrelativos> AsientosContablesCorrelativos { get; set; } = new List<AsientosContablesCorrelativos>();

    public virtual ICollection<AsientosContablesDetalle> AsientosContablesDetalle { get; set; } = new List<AsientosContablesDetalle>();

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;

    public virtual PeriodosContables IdPeriodoNavigation { get; set; } = null!;

    public virtual PeriodosContablesMeses PeriodosContablesMeses { get; set; } = null!;

    public virtual ICollection<PreAsientosContables> PreAsientosContables { get; set; } = new List<PreAsientosContables>();

    public virtual TiposAsientosContables TipoNavigation { get; set; } = null!;
}
