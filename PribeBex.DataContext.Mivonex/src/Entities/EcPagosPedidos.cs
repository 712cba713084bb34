/*
 * One payment of an EcPedidos order, numbered by NumeroPago, with a payment type, six free text
 * slots Info1 to Info6, and an optional amount, validity flag, date and error message.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcPagosPedidos
{
    public Guid IdPedido { get; set; }

    public int NumeroPago { get; set; }

    public string TipoPago { get; set; } = null!;

    public string? Info1 { get; set; }

    public string? Info2 { get; set; }

    public string? Info3 { get; set; }

    public string? Info4 { get; set; }

    public string? Info5 { get; set; }

    public string? Info6 { get; set; }

    public decimal? Monto { get; set; }

    public bool? Valido { get; set; }

    public DateTime? Fecha { get; set; }

    public string? MensajeError { get; set; }

    public virtual EcPedidos IdPedidoNavigation { get; set; } = null!;
}
