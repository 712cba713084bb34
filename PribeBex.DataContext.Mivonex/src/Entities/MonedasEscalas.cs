using System;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Factores de conversión  para las condicion 3 del NOTFORYOU Sucursal
/// </summary>
public partial class MonedasEscalas
{
    public string IdMonedaOrigen { get; set; } = null!;

    public string IdMonedaDestino { get; set; } = null!;

    /// <summary>
    /// Applied according to Dividir: for example with Factor 4, 100 becomes 400 when multiplying or
    /// 25 when dividing.
    /// </summary>
    public decimal Factor { get; set; }

    public bool Dividir { get; set; }

    /// <summary>
    /// Optional start of validity; null carries no start date.
    /// </summary>
    public DateTime? FechaInicio { get; set; }

    /// <summary>
    /// Origin and destination both reference currencies, so one pair can be stored in each
    /// direction.
    /// </summary>
    public virtual Monedas IdMonedaDestinoNavigation { get; set; } = null!;

    public virtual Monedas IdMonedaOrigenNavigation { get; set; } = null!;
}
