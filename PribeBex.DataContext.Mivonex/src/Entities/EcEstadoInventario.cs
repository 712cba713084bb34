/*
 * Holds one item's month for a client, given by Ano and Mes, with a TotalDias count, one nullable
 * integer per day from Dia01 to Dia31, three separate minimums and a unit.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Minimos iniciados con numbero 1 corresponden al registrado en paqueteria de restaurantes, los iniciados con numero 2 al registrado en gaa_itemsxalmacen, los iniciados con 3 lo da el proveedor
/// </summary>
public partial class EcEstadoInventario
{
    public string IdCliente { get; set; } = null!;

    public int Ano { get; set; }

    public int Mes { get; set; }

    public string IdItem { get; set; } = null!;

    public int TotalDias { get; set; }

    /// <summary>
    /// Dia01 to Dia31 exist for every month, so in a 30-day month such as April, Dia31 has no
    /// matching calendar day; reading by day number maps 1 to Dia01 up to 31 to Dia31, and any day
    /// may be null.
    /// </summary>
    public int? Dia01 { get; set; }

    public int? Dia02 { get; set; }

    public int? Dia03 { get; set; }

    public int? Dia04 { get; set; }

    public int? Dia05 { get; set; }

    public int? Dia06 { get; set; }

    public int? Dia07 { get; set; }

    public int? Dia08 { get; set; }

    public int? Dia09 { get; set; }

    public int? Dia10 { get; set; }

    public int? Dia11 { get; set; }

    public int? Dia12 { get; set; }

    public int? Dia13 { get; set; }

    public int? Dia14 { get; set; }

    public int? Dia15 { get; set; }

    public int? Dia16 { get; set; }

    public int? Dia17 { get; set; }

    public int? Dia18 { get; set; }

    public int? Dia19 { get; set; }

    public int? Dia20 { get; set; }

    public int? Dia21 { get; set; }

    public int? Dia22 { get; set; }

    public int? Dia23 { get; set; }

    public int? Dia24 { get; set; }

    public int? Dia25 { get; set; }

    public int? Dia26 { get; set; }

    public int? Dia27 { get; set; }

    public int? Dia28 { get; set; }

    public int? Dia29 { get; set; }

    public int? Dia30 { get; set; }

    public int? Dia31 { get; set; }

    /// <summary>
    /// Minimo1 to Minimo3 are separate nullable values that the class comment ties to different
    /// sources, so one cannot stand in for another.
    /// </summary>
    public int? Minimo1 { get; set; }

    public int? Minimo2 { get; set; }

    public int? Minimo3 { get; set; }

    public string? IdUnidad { get; set; }
}
