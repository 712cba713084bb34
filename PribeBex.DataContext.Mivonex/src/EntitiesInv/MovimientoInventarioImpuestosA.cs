namespace PribeBex.DataContext.Mivonex.EntitiesInv;
/// <summary>
/// One row per tax applied to a movement line, keeping the base, rate and result that were in force
/// at calculation time.
/// </summary>
public class MovimientoInventarioImpuestosA
{
    public int IdMovimientoInventario { get; set; }

    public string IdImpuesto { get; set; }

    /// <summary>
    /// Porcentaje que es considerado exento sobre neto
    /// </summary>
    public decimal? Exento { get; set; }

    /// <summary>
    /// El monto del neto sobre el que se calcula el impuesto
    /// </summary>
    public decimal? BaseImponible { get; set; }

    /// <summary>
    /// La alicuota aplicada en el momento del calculo, este dato no se modificará aun cambiando la alicuota en la 
    /// definición del impuesto, es unicamente referencial 
    /// sobre el impuesto aplicado en el movimiento
    /// </summary>
    public decimal? Alicuota { get; set;}

    /// <summary>
    /// Impuesto resultante con la alicuota y la base imponible
    /// </summary>
    public decimal? Impuesto { get; set; }

    /// <summary>
    /// Si esta desglosando porciones del iva general (para imprimir en facturas con desgloses especiales).
    /// </summary>
    public decimal DesglosarAdicional { get; set; }

    /// <summary>
    /// Denominación que se mostrará en la factura para este desgloce.
    /// </summary>
    public string DenominacionDesgloseAdicional { get; set; }
    /// <summary>
    /// Marks a reduced-rate entry. RebajaAlicuotaBase and RebajaBaseLegal hold the basis of that
    /// reduction.
    /// </summary>
    public bool EsRebaja { get; set; }
    public decimal? RebajaAlicuotaBase { get; set; }
    public int? RebajaBaseLegal { get; set; }
    public string CodigoImpuesto { get; set; }
    public int TipoAlicuota { get; set; }
    /// <summary>
    /// Taxable base expressed in units, next to the monetary BaseImponible.
    /// </summary>
    public decimal? BaseImponibleUnidades { get; set; }
    /// <summary>
    /// Non-nullable, so every row needs an exchange factor even for local-currency lines.
    /// </summary>
    public decimal FactorDeCambio { get; set; }

    public virtual Impuestos IdImpuestoNavigation { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; }
}
