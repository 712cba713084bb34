namespace PribeBex.Base.Tipos;

/// <summary>
/// Un concepto con su monto.
/// </summary>
public class ConceptoMonto
{
    public string? Concepto { get; set; }

    public decimal Monto { get; set; }

    public override string ToString() => $"{Concepto}: {Monto:N2}";
}
