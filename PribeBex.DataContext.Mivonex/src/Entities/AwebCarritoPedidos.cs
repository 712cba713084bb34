/*
 * One web order built from cart lines, tracking processed, settled and voided states with who and
 * when, the client with billing and delivery sites, requested and confirmed payment modes, and its
 * carts, payments and linked sales.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AwebCarritoPedidos
{
    public int IdPedido { get; set; }

    public int IdUsuarioWeb { get; set; }

    public DateTime FechaCreacion { get; set; }

    public bool Procesado { get; set; }

    public string? ProcesadoPor { get; set; }

    public DateTime? ProcesadoFecha { get; set; }

    public bool Finiquitado { get; set; }

    public string? FiniquitadoPor { get; set; }

    public DateTime? FiniquitadoFecha { get; set; }

    public bool Anulado { get; set; }

    public string? AnuladoPor { get; set; }

    public DateTime? AnuladoFecha { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    /// <summary>
    /// MontoPredeterminadoApagar is a non-null decimal, so it holds 0 until set.
    /// </summary>
    public decimal MontoPredeterminadoApagar { get; set; }

    public string IdCliente { get; set; } = null!;

    public string ClienteSedeFacturacion { get; set; } = null!;

    public string ClienteSedeEntrega { get; set; } = null!;

    public int ModoDePagoSolicitado { get; set; }

    public int ModoDePagoConfirmado { get; set; }

    public string Iporigen { get; set; } = null!;

    /// <summary>
    /// Two navigations reach ClientesSedes, one nullable and one required; their names do not say
    /// which of ClienteSedeFacturacion or ClienteSedeEntrega each follows.
    /// </summary>
    public virtual ClientesSedes? ClientesSedes { get; set; }

    public virtual ClientesSedes ClientesSedesNavigation { get; set; } = null!;

    public virtual ICollection<AwebCarritoPedidosCarrito> AwebCarritoPedidosCarrito { get; set; } = new List<AwebCarritoPedidosCarrito>();

    public virtual ICollection<AwebCarritoPedidosPago> AwebCarritoPedidosPago { get; set; } = new List<AwebCarritoPedidosPago>();

    public virtual ICollection<AwebCarritoPedidosVenta> AwebCarritoPedidosVenta { get; set; } = new List<AwebCarritoPedidosVenta>();
}
