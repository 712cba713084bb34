/*
 * Holds one Monedas row of conversion factors and flags. Companias collects the companies whose
 * IdMonedaNavigation points here, and it starts as an empty list.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesApiClient;

public partial class Monedas
{
    public string IdMoneda { get; set; } = null!;

    public string? Simbolo { get; set; }

    /// <summary>
    /// This is nullable, unlike FactorConversionAlternativo and the FactorConversionMercado fields,
    /// which default to zero.
    /// </summary>
    public decimal? FactorConversion { get; set; }

    public byte MonedaLocal { get; set; }

    public byte MonedaExtranjera { get; set; }

    public decimal? Minimo { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public decimal FactorConversionAlternativo { get; set; }

    public bool UsarFactorConversionAlternativoValorProductos { get; set; }

    public bool MonedaParaImportaciones { get; set; }

    public decimal FactorConversionMercadoActual { get; set; }

    /// <summary>
    /// The type is non-nullable, so a new instance holds DateTime.MinValue here until it is set.
    /// </summary>
    public DateTime FactorConversionMercadoFecha { get; set; }

    public decimal FactorConversionMercadoActual2 { get; set; }

    public virtual ICollection<Companias> Companias { get; set; } = new List<Companias>();
}
