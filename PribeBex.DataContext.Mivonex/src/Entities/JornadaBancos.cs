/*
 * Records initial and final balances for an IdCb value on a date, and every column except
 * IdJornada is nullable.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class JornadaBancos
{
    public int IdJornada { get; set; }

    public decimal? SaldoInicial { get; set; }

    public decimal? SaldoFinal { get; set; }

    public string? RealizadoPor { get; set; }

    public string? IdCb { get; set; }

    public DateTime? Fecha { get; set; }

    /// <summary>
    /// Valido is a nullable byte rather than a bool, so readers have to handle null as well as
    /// numeric values.
    /// </summary>
    public byte? Valido { get; set; }

    public string? MonedaTransaccion { get; set; }

    public virtual Monedas? MonedaTransaccionNavigation { get; set; }
}
