/*
 * One line of a reported payment: its sequence number, payment method, amount and optional
 * reference.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CobrosReportadosMontos
{
    public int IdCobroReportado { get; set; }

    /// <summary>
    /// Together with IdCobroReportado, orders the lines within one report; no numbering rule is
    /// enforced here.
    /// </summary>
    public int NumeroCobro { get; set; }

    public string IdFormaDeCobro { get; set; } = null!;

    public decimal Monto { get; set; }

    public string? Referencia { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string IdCb { get; set; } = null!;

    public string IdPunto { get; set; } = null!;

    public virtual CobrosReportados IdCobroReportadoNavigation { get; set; } = null!;
}
