/*
 * Represents one tax row: a rate plus either a taxable base or a unit count. Tax, withholding and
 * amount-with-tax are computed from these on each read.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;
using PribeBex.Base.Utils;

namespace PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;

public class DatosIvaRenglon
{
    public TasaDeCambio TasaDeCambio { get; set; }

    public DatosIvaRenglon(AlicuotaIva AlicuotaIVA)
    {
        this.AlicuotaIVA = AlicuotaIVA;
    }

    public DatosIvaRenglon(AlicuotaIva AlicuotaIVA, decimal BaseImponible) : this(AlicuotaIVA)
    {
        this.BaseImponible = BaseImponible;
    }

    public DatosIvaRenglon()
    {
    }

    public string IdImpuesto { get; set; }

    public decimal BaseImponible { get; set; }

    public decimal? TotalUnidadesBase { get; set; }

    public decimal AlicuotaRetencion { get; set; }

    public decimal MasIVA => AlicuotaIVA?.MasImpuesto(false, BaseImponible, 0m, null, null) ?? 0;

    /// <summary>
    /// Percentage rates multiply the base by Alicuota, e.g. 100 × 0.16 = 16. Fixed-value rates
    /// multiply units by ValorNominal, e.g. 3 × 50 = 150, and no units gives zero.
    /// </summary>
    public decimal MontoImpuesto => AlicuotaIVA is null
        ? 0
        : AlicuotaIVA.EsPorcentual ? BaseImponible * AlicuotaIVA.Alicuota : (TotalUnidadesBase ?? 0) * AlicuotaIVA.ValorNominal;

    public decimal MontoImpuestoPositivo => AlicuotaIVA is null
        ? 0
        : AlicuotaIVA.EsPorcentual ? BaseImponiblePositivo * AlicuotaIVA.Alicuota : Numeros.AsegurarPositivo(TotalUnidadesBase ?? 0) * AlicuotaIVA.ValorNominal;

    public decimal BaseImponiblePositivo => Numeros.AsegurarPositivo(BaseImponible);

    /// <summary>
    /// For example, a tax of 16 with AlicuotaRetencion 0.75 withholds 12.
    /// </summary>
    public decimal MontoRetencion => MontoImpuesto * AlicuotaRetencion;

    /// <summary>
    /// Reports the tax as the withholding base only when a withholding rate is set, and zero
    /// otherwise.
    /// </summary>
    public decimal BaseRetencion => AlicuotaRetencion == decimal.Zero ? decimal.Zero : MontoImpuesto;

    public AlicuotaIva AlicuotaIVA { get; }

    /// <summary>
    /// The rate is kept; only the amounts and the exchange rate are reset.
    /// </summary>
    public void Limpiar()
    {
        BaseImponible = decimal.Zero;
        TotalUnidadesBase = null;
        TasaDeCambio = null;
    }

    public bool TieneMontoImpuesto => MontoImpuesto != decimal.Zero;
}
