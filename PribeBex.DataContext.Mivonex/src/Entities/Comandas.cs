/*
 * A kitchen order slip tied to a sale, recording the station, line count, print count, last print
 * date and annulment data; it declares no navigation properties.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Comandas
{
    public int IdComanda { get; set; }

    public int IdVenta { get; set; }

    public string? Estacion { get; set; }

    public DateTime FechaCreacion { get; set; }

    public int? Renglones { get; set; }

    public int? NumeroImpresiones { get; set; }

    public DateTime? FechaUltimaImpresion { get; set; }

    public byte EsAnulacion { get; set; }

    /// <summary>
    /// Nullable; set only when the slip relates to another sale, such as an annulment.
    /// </summary>
    public int? IdVentaOriginal { get; set; }
}
