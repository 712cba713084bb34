/*
 * Holds decimal amounts for one company and period, plus a byte setting, a period type number and
 * an optional transaction currency reference.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DeclaracionIva
{
    public string IdCompania { get; set; } = null!;

    /// <summary>
    /// Periodo is a full DateTime and TipoPeriodo a separate int; nothing in this class ties one to
    /// the other.
    /// </summary>
    public DateTime Periodo { get; set; }

    public decimal ExcedenteCreditoFiscalPeriodoSiguiente { get; set; }

    public decimal RetencionIvanoAplicado { get; set; }

    public byte DatosResidualesIntroducidosManual { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int TipoPeriodo { get; set; }

    public string? MonedaTransaccion { get; set; }

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;

    public virtual Monedas? MonedaTransaccionNavigation { get; set; }
}
