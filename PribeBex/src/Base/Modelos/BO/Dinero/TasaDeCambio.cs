namespace PribeBex.Base.Modelos.BO.Dinero;

/// <summary>
/// Tasa de cambio de una divisa respecto de la moneda local: 1 unidad de la divisa = Tasa en moneda local.
/// </summary>
public class TasaDeCambio
{
    public Divisa? Divisa { get; set; }

    public decimal? Tasa { get; set; }

    /// <summary>
    /// Hay divisa con código y una tasa; el valor de la tasa no se revisa.
    /// </summary>
    public bool Valido => Tasa.HasValue && !string.IsNullOrWhiteSpace(Divisa?.CodigoMoneda);

    public static TasaDeCambio NuevaTasaDeCambio(decimal? tasa, string? codigoMoneda)
    {
        return new TasaDeCambio
        {
            Tasa = tasa,
            Divisa = new Divisa { CodigoMoneda = codigoMoneda }
        };
    }

    public override string ToString() => $"{Divisa?.CodigoMoneda} {Tasa}";
}
