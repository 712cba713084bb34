/*
 * Defines a discount with a description, a decimal rate, a day count and a minimum paid
 * percentage; it has no references to other classes.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DescuentosPrP
{
    public string IdDescuentoPrP { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public decimal Alicuota { get; set; }

    public int Dias { get; set; }

    public decimal PorcentajeMinimoPagado { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }
}
