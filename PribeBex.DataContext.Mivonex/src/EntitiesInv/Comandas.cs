/*
 * Records one order print job tied to a sale, with its station, creation time, line count, print
 * count and last print time. EsAnulacion and IdVentaOriginal mark an annulment that refers back to
 * an earlier sale, and both sale links are plain numbers with no navigation.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class Comandas
{
    public int IdComanda { get; set; }

    public int IdVenta { get; set; }

    public string Estacion { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public int? Renglones { get; set; }

    public int? NumeroImpresiones { get; set; }

    public DateTime? FechaUltimaImpresion { get; set; }

    public byte EsAnulacion { get; set; }

    public int? IdVentaOriginal { get; set; }
}
