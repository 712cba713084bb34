/*
 * Same credit and suspension terms as ClientesCompanias, narrowed to one company site and adding a
 * default seller.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesCompaniasSede
{
    public string IdCliente { get; set; }

    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    /// <summary>
    /// Plain string with no navigation here, so the seller record must be looked up separately.
    /// </summary>
    public string VendedorPredeterminado { get; set; }

    public DateTime Creado { get; set; }

    public string Referencia { get; set; }

    /// <summary>
    /// Nullable limit and days: null means unset, not zero.
    /// </summary>
    public decimal? LimiteCredito { get; set; }

    public string LimiteCreditoMoneda { get; set; }

    public string LimiteCreditoEstablecidoPor { get; set; }

    public DateTime? LimiteCreditoEstablecidoFecha { get; set; }

    public int? DiasCredito { get; set; }

    public string DiasCreditoEstablecidoPor { get; set; }

    public DateTime? DiasCreditoEstablecidoFecha { get; set; }

    public bool Suspendido { get; set; }

    public string SuspendidoPor { get; set; }

    public DateTime? SuspendidoFecha { get; set; }

    public virtual Clientes IdClienteNavigation { get; set; }

    /// <summary>
    /// Unlike the other navigations this one has no Navigation suffix; it holds the CompaniasSede
    /// object for the company and site pair.
    /// </summary>
    public virtual CompaniasSede CompaniasSede{ get; set; }

    public virtual Monedas LimiteCreditoMonedaNavigation { get; set; }
}
