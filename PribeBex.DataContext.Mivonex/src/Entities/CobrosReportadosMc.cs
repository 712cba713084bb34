/*
 * Ties a reported payment to an account movement with the amount applied to it.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class CobrosReportadosMc
{
    public int IdCobroReportado { get; set; }

    public int IdMovimientoCuenta { get; set; }

    public decimal Monto { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    /// <summary>
    /// Required movement reference; no navigation back to the reported payment is declared here.
    /// </summary>
    public virtual MovimientoCuenta IdMovimientoCuentaNavigation { get; set; } = null!;
}
