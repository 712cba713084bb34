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

    /// <summary>
    /// Cuántos registros se sumaron para dar el monto.
    /// </summary>
    public int Ocurrencias { get; set; }

    /// <summary>
    /// El monto con la forma de pago, el cambio y el redondeo con que se registra en un cierre de caja.
    /// </summary>
    public PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos.MontoMonedaMedioPagoCierreCaja.MontoMonedaPolitica? MontoMonedaPolitica { get; set; }

    public override string ToString() => $"{Moneda?.Simbolo} {Monto:N2}".Trim();
}
