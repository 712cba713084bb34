namespace PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;

/// <summary>
/// Clase de alícuota de un impuesto (índice de clase en la tabla de impuestos). Varios nombres son alias.
/// </summary>
public enum IvaClaseAlicuota
{
    Ninguna = 0,
    General = 1,
    Normal = General,
    GeneralEnPrecio = General,
    Reducida = 2,
    Tasa2 = Reducida,
    ReducidaMas = 3,
    GeneralMasAdicional = ReducidaMas,
    AdicionalEnPrecio = ReducidaMas,
    Tasa3 = ReducidaMas,
    OperacionesElectronicas = 4,
    IVAEspC = OperacionesElectronicas,
    OperacionesElectronicas2 = 5,
    IVAEspR = OperacionesElectronicas2
}

public enum TipoTarifaImpuesto
{
    /// <summary>
    /// Alícuota sobre la base imponible.
    /// </summary>
    Porcentual = 0,

    /// <summary>
    /// Monto fijo por unidad.
    /// </summary>
    ValorFijo = 1
}

/// <summary>
/// Una alícuota de impuesto: porcentual (Alicuota es una fracción, 0.16 = 16%) o de valor fijo por unidad (ValorNominal).
/// </summary>
public class AlicuotaIva
{
    public string? Codigo { get; set; }

    public string? CodigoImpuesto { get; set; }

    public string? Siglas { get; set; }

    public TipoTarifaImpuesto TipoTarifa { get; set; }

    public decimal Alicuota { get; set; }

    public decimal ValorNominal { get; set; }

    public bool Activo { get; set; }

    public string? DescripcionClase { get; set; }

    public IvaClaseAlicuota Clase { get; set; }

    /// <summary>
    /// El impuesto no aplica (N/A); no suma ni resta nada.
    /// </summary>
    public bool EsNa { get; set; }

    public bool EsPorcentual => TipoTarifa == TipoTarifaImpuesto.Porcentual;

    /// <summary>
    /// Impuesto de esta alícuota sobre un monto y una cantidad de unidades; cero si está exento o no aplica.
    /// </summary>
    public decimal Impuesto(bool exento, decimal monto, decimal cantidad = 1m)
    {
        if (exento || EsNa) return 0m;
        return EsPorcentual ? monto * Alicuota : cantidad * ValorNominal;
    }

    /// <summary>
    /// Monto más este impuesto y, si se dan, los de ICO e INCBP. Ejemplo: 100 al 16% da 116.
    /// </summary>
    public decimal MasImpuesto(bool exento, decimal monto, decimal cantidad = 1m, AlicuotaIva? alicuotaIco = null, AlicuotaIva? alicuotaIncbp = null)
    {
        return monto + Impuesto(exento, monto, cantidad)
               + (alicuotaIco?.Impuesto(false, monto, cantidad) ?? 0m)
               + (alicuotaIncbp?.Impuesto(false, monto, cantidad) ?? 0m);
    }

    /// <summary>
    /// Operación inversa de <see cref="MasImpuesto"/>: de un monto con impuestos incluidos obtiene la base.
    /// Ejemplo: 116 al 16% da 100.
    /// </summary>
    public decimal QuitarImpuesto(bool exento, decimal monto, decimal cantidad = 1m, AlicuotaIva? alicuotaIco = null, AlicuotaIva? alicuotaIncbp = null)
    {
        decimal porcentual = 0m, fijo = 0m;
        foreach (var (alicuota, exentoAlicuota) in new[] { (this, exento), (alicuotaIco, false), (alicuotaIncbp, false) })
        {
            if (alicuota is null || exentoAlicuota || alicuota.EsNa) continue;
            if (alicuota.EsPorcentual) porcentual += alicuota.Alicuota;
            else fijo += cantidad * alicuota.ValorNominal;
        }
        return (monto - fijo) / (1m + porcentual);
    }

    public override string ToString() => EsPorcentual ? $"{Siglas} {Alicuota:P2}".Trim() : $"{Siglas} {ValorNominal:N2}".Trim();
}
