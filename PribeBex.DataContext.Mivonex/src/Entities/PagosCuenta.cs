/*
 * Records one payment applied to an account. It keeps who collected it, the amount, retention
 * bases and withheld amounts, discount, exchange factor, transaction currency, and cancellation
 * and audit fields. The payment can refer to a client, a supplier or a staff member through
 * separate nullable identifiers. Its PagosCuentaDetalle collection carries the per-movement
 * breakdown, and MovimientoCaja lists the cash movements tied to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PagosCuenta
{
    public int IdPagoCuenta { get; set; }

    public string? IdCobrador { get; set; }

    public decimal? Monto { get; set; }

    public DateTime? Fecha { get; set; }

    public string? RealizadoPor { get; set; }

    /// <summary>
    /// Valido and Anulado are nullable bytes rather than bools, so each can be unset, zero or
    /// nonzero; code testing them has to handle null as well.
    /// </summary>
    public byte? Valido { get; set; }

    public byte? Anulado { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public string? AnuladoPor { get; set; }

    public decimal? BaseRetencionMonto { get; set; }

    public decimal? RetencionMonto { get; set; }

    public decimal? BaseRetencionImpuesto { get; set; }

    public decimal? RetencionImpuesto { get; set; }

    /// <summary>
    /// RebajaCredito and RebajaCreditoidPagoCuenta are both nullable, so a payment with no credit
    /// reduction leaves them null.
    /// </summary>
    public byte? RebajaCredito { get; set; }

    public Guid? IdPedido { get; set; }

    public int? RebajaCreditoidPagoCuenta { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public string? IdCliente { get; set; }

    public string? IdProveedor { get; set; }

    public string? IdPersonal { get; set; }

    public int? IdLoteTransporte { get; set; }

    /// <summary>
    /// Descuento and FactorCambio are non-nullable and start at zero on a new instance, while Monto
    /// starts as null.
    /// </summary>
    public decimal Descuento { get; set; }

    public string? MotivoDescuento { get; set; }

    public string? Descripcion { get; set; }

    public decimal FactorCambio { get; set; }

    public string MonedaTransaccion { get; set; } = null!;

    public virtual Clientes? IdClienteNavigation { get; set; }

    public virtual ICollection<MovimientoCaja> MovimientoCaja { get; set; } = new List<MovimientoCaja>();

    public virtual Proveedores? IdProveedorNavigation { get; set; }

    public virtual ICollection<PagosCuentaDetalle> PagosCuentaDetalle { get; set; } = new List<PagosCuentaDetalle>();

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;
}
