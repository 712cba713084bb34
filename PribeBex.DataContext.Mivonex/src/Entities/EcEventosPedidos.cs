/*
 * One event on an EcPedidos order, linked by the Guid IdPedido, with optional date, author and
 * type plus a short name and description.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcEventosPedidos
{
    public int IdEvento { get; set; }

    public Guid IdPedido { get; set; }

    public DateTime? Fecha { get; set; }

    public string? RealizadoPor { get; set; }

    public int? Tipo { get; set; }

    public string NombreCorto { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public virtual EcPedidos IdPedidoNavigation { get; set; } = null!;
}
