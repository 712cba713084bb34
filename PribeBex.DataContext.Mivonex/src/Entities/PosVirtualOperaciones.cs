/*
 * Records one virtual POS payment attempt from a workstation: which POS, platform, payment method,
 * point, channel, operation and currency were used, the buyer's transfer details, the amount, and
 * who started it and when. Later fields capture whether the connection was made, the platform's
 * response flags, references and vouchers, any exception, and manual confirmation by a user. The
 * row links to its workstation, currency and the cash movements tied to it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PosVirtualOperaciones
{
    public int Id { get; set; }

    public string IdEstacion { get; set; } = null!;

    public string IdPosVirtual { get; set; } = null!;

    public string IdPlataforma { get; set; } = null!;

    public string IdFormaDePago { get; set; } = null!;

    public string IdPuntoDePago { get; set; } = null!;

    public int Intento { get; set; }

    public int Canal { get; set; }

    public int Operacion { get; set; }

    public string IdMoneda { get; set; } = null!;

    public string? CompradorCedula { get; set; }

    public string? CompradorTelefono { get; set; }

    public string? CompradorReferenciaTransaccion { get; set; }

    public string? CompradorBanco { get; set; }

    public DateTime? CompradorFechaTransferencia { get; set; }

    public int? CompradorTipoCuentaComprador { get; set; }

    public decimal Monto { get; set; }

    public DateTime FechaCreacion { get; set; }

    public string RealizadoPor { get; set; } = null!;

    /// <summary>
    /// ConexionRealizadaFecha, RespuestaFecha and ConformadoManualmenteFecha are nullable and may
    /// stay null, unlike FechaCreacion, which always has a value.
    /// </summary>
    public bool ConexionRealizada { get; set; }

    public DateTime? ConexionRealizadaFecha { get; set; }

    public bool RespuestaSoportado { get; set; }

    public bool RespuestaConfigurado { get; set; }

    public bool RespuestaAprobado { get; set; }

    public bool RespuestaPuedeReintentar { get; set; }

    public DateTime? RespuestaFecha { get; set; }

    public string? RespuestaInvoice { get; set; }

    public string? RespuestaReferencia { get; set; }

    /// <summary>
    /// Non-nullable, yet starts as null on a new instance until assigned.
    /// </summary>
    public string RespuestaVoucher { get; set; } = null!;

    public string? RespuestaUsuario { get; set; }

    public string? RespuestaPlataforma { get; set; }

    public bool HuboExcepcion { get; set; }

    public string? DetallesExcepcion { get; set; }

    public int Accion { get; set; }

    public bool ConformadoManualmente { get; set; }

    public string? ConformadoManualmentePor { get; set; }

    public DateTime? ConformadoManualmenteFecha { get; set; }

    public string? RespuestaVoucherCopiaCliente { get; set; }

    /// <summary>
    /// Three states: null, true or false, unlike the plain bool response flags above.
    /// </summary>
    public bool? RespuestaConfirmada { get; set; }

    public string? RespuestaConfirmacionCodigo { get; set; }

    public string? RespuestaCodigoAutorizacion { get; set; }

    public virtual EstacionesDeTrabajo IdEstacionNavigation { get; set; } = null!;

    public virtual Monedas IdMonedaNavigation { get; set; } = null!;

    public virtual ICollection<MovimientoCaja> IdMovimientoCaja { get; set; } = new List<MovimientoCaja>();
}
