namespace PribeBex.Base.Modelos.BO.Dinero;

/// <summary>
/// Factor de cambio de una moneda en una fecha: 1 unidad de la moneda = Valor en moneda local.
/// </summary>
public class Factor
{
    public string? CodigoMoneda { get; set; }

    public string? Simbolo { get; set; }

    public decimal Valor { get; set; }

    public DateTime Fecha { get; set; }

    public override string ToString() => $"{CodigoMoneda} {Valor:N2}";
}
