namespace PribeBex.Prime.Models;

/// <summary>
/// Un monto en la moneda indicada por su código y, si aplica, su equivalente en moneda local.
/// </summary>
public class MontoModel
{
    public string? CodigoMoneda { get; set; }

    public decimal Monto { get; set; }

    public decimal? MontoMonedaLocal { get; set; }

    public override string ToString() => $"{CodigoMoneda} {Monto:N2}".Trim();
}

/// <summary>
/// Un monto con su moneda.
/// </summary>
public class MontoMonedaModel
{
    public MontoMonedaModel()
    {
    }

    public MontoMonedaModel(decimal monto, string? codigoMoneda)
    {
        Monto = monto;
        Moneda = MonedaModel.GetMonedaModel(codigoMoneda);
    }

    public MonedaModel? Moneda { get; set; }

    public decimal Monto { get; set; }

    public override string ToString() => $"{Moneda?.Simbolo} {Monto:N2}".Trim();
}
