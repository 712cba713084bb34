/*
 * Holds one inventory cut row built from the codes CodigoDeposito, CodigoItem, CodigoUnidad and
 * CodigoCapa. It carries stock limits, cut cost and quantity, descriptive item fields and current
 * prices. Three read-only properties split the single CantidadCorte by the value of
 * UtilizaBalanzaVenta.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class CorteInventario
{
    public string CodigoDeposito { get; set; } = null!;

    public string CodigoItem { get; set; } = null!;

    public string CodigoUnidad { get; set; } = null!;

    public string CodigoCapa { get; set; } = null!;

    public decimal? ExistenciaMaxima { get; set; }

    public decimal? ExistenciaMinima { get; set; }

    public decimal? ExistenciaMinima2 { get; set; }

    public decimal? CostoUnitarioCorte { get; set; }

    public decimal? CostoTotalCorte { get; set; }

    public decimal? CantidadCorte { get; set; }

    /// <summary>
    /// Returns CantidadCorte when UtilizaBalanzaVenta is 0 or 2, and null otherwise. With
    /// CantidadKgCorte (1) and CantidadFraccionadaCorte (3), at most one of the three is non-null;
    /// for a value such as 4, all three are null. Example: UtilizaBalanzaVenta 1 and CantidadCorte
    /// 2.5 give CantidadKgCorte 2.5 and null for the other two.
    /// </summary>
    public decimal? CantidadPiezaCorte
    {
        get
        {
            if (UtilizaBalanzaVenta != 0 && UtilizaBalanzaVenta != 2) return null;
            return CantidadCorte;
        }
    }

    public decimal? CantidadFraccionadaCorte
    {
        get
        {
            if (UtilizaBalanzaVenta != 3) return null;
            return CantidadCorte;
        }
    }

    public decimal? CantidadKgCorte
    {
        get
        {
            if (UtilizaBalanzaVenta != 1) return null;
            return CantidadCorte;
        }
    }

    public DateTime? FechaItemCorte { get; set; }

    public int UtilizaBalanzaVenta { get; set; }

    public string? AbreviaturaTMI { get; set; }

    public string? DescripcionItem01 { get; set; }

    public string? DescripcionItem02 { get; set; }

    public string? DescripcionItem03 { get; set; }

    public string? CodigoMarca { get; set; }

    public string? CodigoDepartamento { get; set; }

    public bool? PrecioExento { get; set; }

    public decimal? PrecioAlicuotaIva { get; set; }

    public decimal? PrecioAlicuotaInc { get; set; }

    public decimal? PrecioUnitarioActual { get; set; }

    public decimal? PrecioUnitarioDolarActual { get; set; }

    public string? Moneda { get; set; }
}
