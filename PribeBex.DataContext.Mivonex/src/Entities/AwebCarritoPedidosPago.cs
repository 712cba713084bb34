/*
 * One payment reported for a web order, with amount, currency, reference and payment type,
 * confirmation and notification flags, and an optional account movement link.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AwebCarritoPedidosPago
{
    public int IdPago { get; set; }

    public int IdPedido { get; set; }

    public decimal Monto { get; set; }

    public string Referencia { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public bool Activo { get; set; }

    public bool Confirmado { get; set; }

    /// <summary>
    /// FechaConfirmacion is a non-null DateTime, so it holds DateTime.MinValue until set; check
    /// Confirmado rather than the date.
    /// </summary>
    public DateTime FechaConfirmacion { get; set; }

    public bool Notificado { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public int? IdMovimientoCuenta { get; set; }

    public string Moneda { get; set; } = null!;

    /// <summary>
    /// Confirmado and ConfirmadoOk are separate flags, so a payment can be confirmed yet not marked
    /// OK.
    /// </summary>
    public bool ConfirmadoOk { get; set; }

    public string NumeroConfirmacion { get; set; } = null!;

    public bool AbonadoAcuenta { get; set; }

    public DateTime? AbonadoAcuentaFecha { get; set; }

    public string? AbonadoAcuentaStatus { get; set; }

    public string? AbonadoAcuentaDetalles { get; set; }

    public string TipoDePago { get; set; } = null!;

    public string? SubTipoDePago { get; set; }

    public DateTime? Actualizado { get; set; }

    public virtual MovimientoCuenta? IdMovimientoCuentaNavigation { get; set; }

    public virtual AwebCarritoPedidos IdPedidoNavigation { get; set; } = null!;
}
