/*
 * Holds one currency's conversion factors for one company branch. It repeats the factor fields of
 * Monedas and adds FactorConversionSoloPagoMonedaExtranjera.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class MonedasCompaniasSede
{
    public string IdMoneda { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    /// <summary>
    /// Nullable here as on Monedas. The alternative and market factors below are non-nullable and
    /// start at 0.
    /// </summary>
    public decimal? FactorConversion { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public decimal FactorConversionAlternativo { get; set; }

    public decimal FactorConversionMercadoActual { get; set; }

    public DateTime FactorConversionMercadoFecha { get; set; }

    public decimal FactorConversionMercadoActual2 { get; set; }

    public bool FactorConversionSoloPagoMonedaExtranjera { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;

    public virtual Monedas IdMonedaNavigation { get; set; } = null!;
}
