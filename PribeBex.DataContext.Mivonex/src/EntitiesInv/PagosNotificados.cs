/*
 * Records a payment reported for a client, with its amount, currency, reference and commission,
 * and whether and by whom it was verified.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class PagosNotificados
{
    public int Id { get; set; }

    public string IdCliente { get; set; }

    public string CreadoPor { get; set; }

    public DateTime CreadoFecha { get; set; }

    public decimal Monto { get; set; }

    public string Moneda { get; set; }

    public string Referencia { get; set; }

    /// <summary>
    /// Nullable, so it holds three states: null, true or false.
    /// </summary>
    public bool? Verificado { get; set; }

    public string VerificadoPor { get; set; }

    public DateTime? VerificadoFecha { get; set; }

    public int? IdPagoCuenta { get; set; }

    public string Observaciones { get; set; }

    public int? IdArchivoExterno { get; set; }

    public decimal ComisionPct { get; set; }

    public decimal ComisionMonto { get; set; }

    public decimal? TasaDeCambioMonto { get; set; }

    public string TasaDeCambioMoneda { get; set; }

    public string IdCb { get; set; }

    public virtual ArchivosExternos IdArchivoExternoNavigation { get; set; }

    public virtual CuentasBancos IdCbNavigation { get; set; }

    public virtual Clientes IdClienteNavigation { get; set; }

    public virtual Monedas MonedaNavigation { get; set; }

    /// <summary>
    /// A second Monedas reference, separate from MonedaNavigation, so the payment currency and the
    /// exchange-rate currency can differ.
    /// </summary>
    public virtual Monedas TasaDeCambioMonedaNavigation { get; set; }
}
