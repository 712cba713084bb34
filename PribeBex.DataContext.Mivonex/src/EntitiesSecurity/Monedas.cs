/*
 * Holds one currency: symbol, conversion factors, minimum, and local and foreign flags. It links
 * to the companies, the branch-level factor rows and the exchange-rate rows that use it. All four
 * collections start empty.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class Monedas
{
    public string IdMoneda { get; set; } = null!;

    public string? Simbolo { get; set; }

    public decimal? FactorConversion { get; set; }

    /// <summary>
    /// Two separate byte flags. Nothing here stops both being set or both being zero.
    /// </summary>
    public byte MonedaLocal { get; set; }

    public byte MonedaExtranjera { get; set; }

    public decimal? Minimo { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public decimal FactorConversionAlternativo { get; set; }

    public bool UsarFactorConversionAlternativoValorProductos { get; set; }

    public bool MonedaParaImportaciones { get; set; }

    public decimal FactorConversionMercadoActual { get; set; }

    public DateTime FactorConversionMercadoFecha { get; set; }

    public decimal FactorConversionMercadoActual2 { get; set; }

    public virtual ICollection<Companias> Companias { get; set; } = new List<Companias>();

    public virtual ICollection<MonedasCompaniasSede> MonedasCompaniasSede { get; set; } = new List<MonedasCompaniasSede>();

    /// <summary>
    /// A TasasDeCambio row names two currencies, so it sits in the foreign-side list of one Monedas
    /// and the local-side list of another. By its Factor rule, 10 foreign units at Factor 36.5 give
    /// 365 local units.
    /// </summary>
    public virtual ICollection<TasasDeCambio> TasasDeCambioMonedaExtranjeraNavigation { get; set; } = new List<TasasDeCambio>();

    public virtual ICollection<TasasDeCambio> TasasDeCambioMonedaLocalNavigation { get; set; } = new List<TasasDeCambio>();
}
