namespace PribeBex.Prime.Models;

/// <summary>
/// Un concepto con su monto en una moneda.
/// </summary>
public class ConceptoMontoModel
{
    public string? CodigoMoneda { get; set; }

    public string? Concepto { get; set; }

    public decimal Monto { get; set; }

    public decimal? MontoMonedaLocal { get; set; }

    public override string ToString() => $"{Concepto}: {CodigoMoneda} {Monto:N2}";
}

/// <summary>
/// Concepto con cantidad, por ejemplo un artículo vendido.
/// </summary>
public class CantidadConceptoMontoModel : ConceptoMontoModel
{
    public decimal Cantidad { get; set; }
}

/// <summary>
/// Lista de conceptos de una sección con su título; se totaliza por moneda.
/// </summary>
public class TotalesPorMonedaModel
{
    public string? Titulo { get; set; }

    public List<ConceptoMontoModel>? Conceptos { get; set; } = [];

    public bool HayConceptos => Conceptos?.Count > 0;

    /// <summary>
    /// La moneda de los conceptos cuando todos son de una sola; null si no hay conceptos o hay varias.
    /// </summary>
    public string? MonedaUnica
    {
        get
        {
            var monedas = Conceptos?.Select(c => c.CodigoMoneda).Distinct().ToList();
            return monedas?.Count == 1 ? monedas[0] : null;
        }
    }

    /// <summary>
    /// Un concepto por moneda, en el orden en que aparece cada moneda, con la suma de sus montos y
    /// el título de la sección como concepto.
    /// </summary>
    public static List<ConceptoMontoModel> ConceptosPorMoneda(TotalesPorMonedaModel totales)
    {
        return (totales?.Conceptos ?? [])
            .GroupBy(c => c.CodigoMoneda)
            .Select(g => new ConceptoMontoModel
            {
                CodigoMoneda = g.Key,
                Concepto = totales.Titulo,
                Monto = g.Sum(c => c.Monto),
                MontoMonedaLocal = g.Any(c => c.MontoMonedaLocal.HasValue) ? g.Sum(c => c.MontoMonedaLocal ?? 0m) : null
            })
            .ToList();
    }

    /// <summary>
    /// Agrega al destino los totales por moneda del origen, como un concepto por moneda con el título del origen.
    /// </summary>
    public static void Acumular(TotalesPorMonedaModel destino, TotalesPorMonedaModel origen)
    {
        if (destino is null || origen is null) return;
        destino.Conceptos ??= [];
        destino.Conceptos.AddRange(ConceptosPorMoneda(origen));
    }
}
