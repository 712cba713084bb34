/*
 * Credit terms a client holds with one company: credit limit and currency, credit days and
 * suspension. Each setting carries who set it and when.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesCompanias
{
    public string IdCliente { get; set; }

    public string IdCompania { get; set; }

    public DateTime Creado { get; set; }

    public string Referencia { get; set; }

    /// <summary>
    /// LimiteCredito and DiasCredito are nullable, so null means no limit or term was set, which
    /// differs from zero.
    /// </summary>
    public decimal? LimiteCredito { get; set; }

    public string LimiteCreditoMoneda { get; set; }

    public string LimiteCreditoEstablecidoPor { get; set; }

    public DateTime? LimiteCreditoEstablecidoFecha { get; set; }

    public int? DiasCredito { get; set; }

    public string DiasCreditoEstablecidoPor { get; set; }

    public DateTime? DiasCreditoEstablecidoFecha { get; set; }

    /// <summary>
    /// Suspendido is a non-nullable bool; SuspendidoPor and SuspendidoFecha are only audit values
    /// and are not checked against it.
    /// </summary>
    public bool Suspendido { get; set; }

    public string SuspendidoPor { get; set; }

    public DateTime? SuspendidoFecha { get; set; }

    /// <summary>
    /// Navigation objects for the client, the company and the limit currency.
    /// </summary>
    public virtual Clientes IdClienteNavigation { get; set; }

    public virtual Companias IdCompaniaNavigation { get; set; }

    public virtual Monedas LimiteCreditoMonedaNavigation { get; set; }
}
