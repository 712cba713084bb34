/*
 * Stores one voucher produced by a virtual POS: result, transaction type, card name and number,
 * approval, batch and trace numbers, POS and issuing banks, amount, receipt text and operation.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PosvirtualVouchers
{
    public int IdVoucher { get; set; }

    public string IdPosVirtual { get; set; } = null!;

    public DateTime Fecha { get; set; }

    public string IdUsuario { get; set; } = null!;

    public int Resultado { get; set; }

    public string TipoTransaccion { get; set; } = null!;

    public string? NombreTarjeta { get; set; }

    public string NumeroTarjeta { get; set; } = null!;

    public int NumeroAprobacion { get; set; }

    public int LoteRef { get; set; }

    public int Traza { get; set; }

    public string BancoPos { get; set; } = null!;

    public string? BancoEmisor { get; set; }

    public decimal Monto { get; set; }

    public bool TieneRecibo { get; set; }

    public string Recibo { get; set; } = null!;

    /// <summary>
    /// Optional, so a voucher may exist with no cash movement, leaving IdMovimientoCajaNavigation
    /// null.
    /// </summary>
    public int? IdMovimientoCaja { get; set; }

    public string? IdFormaDePago { get; set; }

    public int Operacion { get; set; }

    public virtual MovimientoCaja? IdMovimientoCajaNavigation { get; set; }

    public virtual Posvirtual IdPosVirtualNavigation { get; set; } = null!;
}
