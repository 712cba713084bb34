/*
 * An order identified by a Guid, holding the client, creator, creation date and address, amount,
 * and status flags for validity, verification, dispatch, provider cancellation and payment, with a
 * date and person beside most of them. Its events, payments and detail lines hang off it as child
 * collections that refer back through the same IdPedido.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcPedidos
{
    public Guid IdPedido { get; set; }

    public string IdTv { get; set; } = null!;

    public int Orden { get; set; }

    public string IdCliente { get; set; } = null!;

    public string? RealizadoPor { get; set; }

    public DateTime? FechaCreacion { get; set; }

    public decimal? Monto { get; set; }

    public string? CreadoIp { get; set; }

    /// <summary>
    /// The status flags are bool?, so each has three states, true, false and null, and a test must
    /// choose how null counts: Valido == true is false for null, while Valido != false is true for
    /// null.
    /// </summary>
    public bool? Valido { get; set; }

    public bool? Verificado { get; set; }

    public DateTime? FechaVerificacion { get; set; }

    public string? VerificadoPor { get; set; }

    public bool? Despachado { get; set; }

    public DateTime? FechaDespacho { get; set; }

    public string? DespachadoPor { get; set; }

    public bool? AnuladoProveedor { get; set; }

    public DateTime? FechaAnulacionProveedor { get; set; }

    public string? AnuladoProveedorPor { get; set; }

    /// <summary>
    /// Algún pago del pedido es válido
    /// </summary>
    public bool? PagoRealizado { get; set; }

    /// <summary>
    /// E1 to E9 each repeat a trio, a bool? flag, a DateTime? ending in f and a string? ending in
    /// p, so the nine steps take 27 properties and each must be addressed by name.
    /// </summary>
    public bool? E1 { get; set; }

    public DateTime? E1f { get; set; }

    public string? E1p { get; set; }

    public bool? E2 { get; set; }

    public DateTime? E2f { get; set; }

    public string? E2p { get; set; }

    public bool? E3 { get; set; }

    public DateTime? E3f { get; set; }

    public string? E3p { get; set; }

    public bool? E4 { get; set; }

    public DateTime? E4f { get; set; }

    public string? E4p { get; set; }

    public bool? E5 { get; set; }

    public DateTime? E5f { get; set; }

    public string? E5p { get; set; }

    public bool? E6 { get; set; }

    public DateTime? E6f { get; set; }

    public string? E6p { get; set; }

    public bool? E7 { get; set; }

    public DateTime? E7f { get; set; }

    public string? E7p { get; set; }

    public bool? E8 { get; set; }

    public DateTime? E8f { get; set; }

    public string? E8p { get; set; }

    public bool? E9 { get; set; }

    public DateTime? E9f { get; set; }

    public string? E9p { get; set; }

    public int? IdVenta { get; set; }

    public int? IdMovimientoCuenta { get; set; }

    public int? Tipo { get; set; }

    public virtual ICollection<EcEventosPedidos> EcEventosPedidos { get; set; } = new List<EcEventosPedidos>();

    public virtual ICollection<EcPagosPedidos> EcPagosPedidos { get; set; } = new List<EcPagosPedidos>();

    public virtual ICollection<EcPedidosDetalle> EcPedidosDetalle { get; set; } = new List<EcPedidosDetalle>();
}
