/*
 * One detail line of an EcPedidos order, placed by OrdenRenglon, with item, description, optional
 * category, list and unit, and optional quantity, unit price and total.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcPedidosDetalle
{
    public Guid IdPedido { get; set; }

    public string IdItem { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public int? IdCategoria { get; set; }

    public string? IdLista { get; set; }

    public int? Cant { get; set; }

    /// <summary>
    /// PrecioTotal is stored beside PrecioUnitario and Cant rather than computed here, so nothing
    /// in this class ties them together, and all three may be null.
    /// </summary>
    public decimal? PrecioUnitario { get; set; }

    public decimal? PrecioTotal { get; set; }

    public int OrdenRenglon { get; set; }

    /// <summary>
    /// Etnum is an optional integer placed before nine Ert and Erv string pairs numbered 1 to 9.
    /// </summary>
    public int? Etnum { get; set; }

    public string? Ert1 { get; set; }

    public string? Erv1 { get; set; }

    public string? Ert2 { get; set; }

    public string? Erv2 { get; set; }

    public string? Ert3 { get; set; }

    public string? Erv3 { get; set; }

    public string? Ert4 { get; set; }

    public string? Erv4 { get; set; }

    public string? Ert5 { get; set; }

    public string? Erv5 { get; set; }

    public string? Ert6 { get; set; }

    public string? Erv6 { get; set; }

    public string? Ert7 { get; set; }

    public string? Erv7 { get; set; }

    public string? Ert8 { get; set; }

    public string? Erv8 { get; set; }

    public string? Ert9 { get; set; }

    public string? Erv9 { get; set; }

    public string? IdUnidad { get; set; }

    public virtual EcPedidos IdPedidoNavigation { get; set; } = null!;
}
