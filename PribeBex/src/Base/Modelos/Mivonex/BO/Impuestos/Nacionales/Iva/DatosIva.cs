/*
 * Holds a tax breakdown split into five rows, one per rate class, plus an exempt amount, and sums
 * tax bases, taxes and withholdings across them. RenglonDesdeClase maps a rate class to its row.
 * The loading methods use it: they first clear all rows, then fill a single row with either a base
 * amount for percentage rates or a unit count for fixed-value rates. SumarRenglon accumulates
 * another breakdown into this one.
 */
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;

namespace PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;

public class DatosIva
{
    public DatosIva()
    {
    }

    public bool EsNa { get; set; }

    public string CodigoImpuesto { get; set; }

    /// <summary>
    /// Wraps each rate in its own new row, so every row exists after this constructor even when its
    /// rate is null.
    /// </summary>
    public DatosIva(bool esNa, AlicuotaIva alicuotaGeneral, AlicuotaIva alicuotaReducida, AlicuotaIva alicuotaGeneralMasAdicional, AlicuotaIva alicuotaOperacionesElectronicas, AlicuotaIva alicuotaOperacionesElectronicas2,  string codigoImpuesto)
    {
        EsNa = esNa;

        RenglonGeneral = new DatosIvaRenglon(alicuotaGeneral);
        RenglonGeneralMasAdicional = new DatosIvaRenglon(alicuotaGeneralMasAdicional);
        RenglonReducida = new DatosIvaRenglon(alicuotaReducida);
        RenglonOperacionesElectronicas = new DatosIvaRenglon(alicuotaOperacionesElectronicas);
        RenglonOperacionesElectronicas2 = new DatosIvaRenglon(alicuotaOperacionesElectronicas2);
        CodigoImpuesto = codigoImpuesto;
    }

    /// <summary>
    /// Rows are assigned by reference, so the copy and the source share the same row objects, and a
    /// change to a row shows in both.
    /// </summary>
    public DatosIva(DatosIva OrigenDatosIva)
    {
        EsNa = OrigenDatosIva.EsNa;
        MontoExento = OrigenDatosIva.MontoExento;
        RenglonGeneral = OrigenDatosIva.RenglonGeneral;
        RenglonGeneralMasAdicional = OrigenDatosIva.RenglonGeneralMasAdicional;
        RenglonReducida = OrigenDatosIva.RenglonReducida;
        RenglonOperacionesElectronicas = OrigenDatosIva.RenglonOperacionesElectronicas;
        RenglonOperacionesElectronicas2 = OrigenDatosIva.RenglonOperacionesElectronicas2;
    }

    public decimal MontoExento { get; set; }

    public DatosIvaRenglon RenglonGeneral { get; }

    public DatosIvaRenglon RenglonReducida { get; }

    public DatosIvaRenglon RenglonOperacionesElectronicas { get; }

    public DatosIvaRenglon RenglonOperacionesElectronicas2 { get; }

    public DatosIvaRenglon RenglonGeneralMasAdicional { get; }

    /// <summary>
    /// Each total adds up the five rows and treats a missing row as zero.
    /// </summary>
    public decimal Total
    {
        get => (RenglonGeneral?.MasIVA ?? 0m) + (RenglonReducida?.MasIVA ?? 0m) + (RenglonGeneralMasAdicional?.MasIVA ?? 0m) +
               (RenglonOperacionesElectronicas?.MasIVA ?? 0m) + (RenglonOperacionesElectronicas2?.MasIVA ?? 0m);
    }

    public decimal TotalImpuesto
    {
        get => (RenglonGeneral?.MontoImpuesto ?? decimal.Zero) + (RenglonReducida?.MontoImpuesto ?? decimal.Zero) +
               (RenglonGeneralMasAdicional?.MontoImpuesto ?? decimal.Zero) + (RenglonOperacionesElectronicas?.MontoImpuesto ?? decimal.Zero) +
               (RenglonOperacionesElectronicas2?.MontoImpuesto ?? decimal.Zero);
    }

    public decimal TotalRetenido
    {
        get => (RenglonGeneral?.MontoRetencion ?? decimal.Zero) + (RenglonReducida?.MontoRetencion ?? decimal.Zero) + (RenglonGeneralMasAdicional?.MontoRetencion ?? decimal.Zero) +
               (RenglonOperacionesElectronicas?.MontoRetencion ?? decimal.Zero) + (RenglonOperacionesElectronicas2?.MontoRetencion ?? decimal.Zero);
    }

    public AlicuotaIva AlicuotaDesdeClase(IvaClaseAlicuota ClaseAlicuota)
    {
        return RenglonDesdeClase(ClaseAlicuota).AlicuotaIVA;
    }

    /// <summary>
    /// Checks only the general, reduced and general-plus-additional rows, in that order, and
    /// returns the first one with non-zero tax. Returns null when none of them has tax.
    /// </summary>
    public DatosIvaRenglon UnicoRenglonActivo()
    {
        if ((RenglonGeneral?.MontoImpuesto ?? 0) != 0) return RenglonGeneral;
        if ((RenglonReducida?.MontoImpuesto ?? 0) != 0) return RenglonReducida;
        if ((RenglonGeneralMasAdicional?.MontoImpuesto ?? 0) != 0) return RenglonGeneralMasAdicional;

        return null;
    }

    /// <summary>
    /// ReducidaMas selects the general-plus-additional row. General, and any class not listed here,
    /// falls to the general row.
    /// </summary>
    public DatosIvaRenglon RenglonDesdeClase(IvaClaseAlicuota ClaseAlicuota)
    {
        DatosIvaRenglon Valor;

        switch (ClaseAlicuota)
        {
            case IvaClaseAlicuota.ReducidaMas:
                Valor = RenglonGeneralMasAdicional;
                break;

            case IvaClaseAlicuota.Reducida:
                Valor = RenglonReducida;
                break;

            case IvaClaseAlicuota.OperacionesElectronicas:
                Valor = RenglonOperacionesElectronicas;
                break;
            case IvaClaseAlicuota.OperacionesElectronicas2:
                Valor = RenglonOperacionesElectronicas2;
                break;

            default:
                Valor = RenglonGeneral;
                break;
        }

        return Valor;
    }

    /// <summary>
    /// Needs all five rows set, which the rate-taking constructor ensures. Each row's base, unit
    /// count and exchange rate are reset.
    /// </summary>
    public void Limpiar()
    {
        MontoExento = 0m;

        RenglonGeneral.Limpiar();
        RenglonGeneralMasAdicional.Limpiar();
        RenglonReducida.Limpiar();
        RenglonOperacionesElectronicas.Limpiar();
        RenglonOperacionesElectronicas2.Limpiar();
    }

    /// <summary>
    /// Sólo tipos con monto único
    /// </summary>
    public void CargarMontoUnico(decimal MontoBase, decimal Cant, bool Exento, IvaClaseAlicuota? ClaseAlicuota = IvaClaseAlicuota.General)
    {
        // Clearing comes first, so earlier amounts are dropped even if the method then returns
        // early.
        Limpiar();
        if (!ClaseAlicuota.HasValue) return;
        DatosIvaRenglon Renglon = RenglonDesdeClase(ClaseAlicuota.Value);
        // The exempt flag is honored only when the selected row has a rate. With a null class or a
        // rateless row, everything stays cleared.
        if (Renglon?.AlicuotaIVA is null) return;

        if (Exento)
        {
            MontoExento = MontoBase;
            return;
        }

        // For example, MontoBase 100 and Cant 3 set a base of 100 on a percentage row, or 3 units
        // on a fixed-value row.
        if (Renglon.AlicuotaIVA.EsPorcentual)
            Renglon.BaseImponible = MontoBase;
        else
            Renglon.TotalUnidadesBase = Cant;
    }

    public void EstablecerMontoUnico(decimal montoBase, decimal totalUnidadesBase, decimal montoExento = 0, IvaClaseAlicuota claseAlicuota = IvaClaseAlicuota.General)
    {
        Limpiar();
        var ren = RenglonDesdeClase(claseAlicuota);
        if (ren?.AlicuotaIVA == null) return;

        // The exempt amount is stored only for percentage rates. For fixed-value rates only the
        // unit count is kept.
        if (ren.AlicuotaIVA.EsPorcentual)
        {
            MontoExento = montoExento;
            ren.BaseImponible = montoBase;
            return;
        }
        ren.TotalUnidadesBase = totalUnidadesBase;
    }

    public void SumarRenglon(DatosIva? Valor)
    {
        if (Valor == null) return;
        MontoExento += Valor.MontoExento;

        // Bases are added row by row. Unit counts are merged only for the general row, where a
        // missing count is taken as zero before adding.
        RenglonGeneral.BaseImponible += Valor.RenglonGeneral.BaseImponible;
        RenglonGeneralMasAdicional.BaseImponible += Valor.RenglonGeneralMasAdicional.BaseImponible;
        RenglonReducida.BaseImponible += Valor.RenglonReducida.BaseImponible;
        RenglonOperacionesElectronicas.BaseImponible += Valor.RenglonOperacionesElectronicas.BaseImponible;
        RenglonOperacionesElectronicas2.BaseImponible += Valor.RenglonOperacionesElectronicas2.BaseImponible;

        if (Valor.RenglonGeneral.TotalUnidadesBase.HasValue)
            RenglonGeneral.TotalUnidadesBase = (RenglonGeneral.TotalUnidadesBase ?? 0) + Valor.RenglonGeneral.TotalUnidadesBase.Value;
    }

    /// <summary>
    /// Bases that produce no tax do not count.
    /// </summary>
    public bool Activo => MontoExento != decimal.Zero || TotalImpuesto != decimal.Zero;
    public TasaDeCambio? TasaDeCambio { get; set; }
}
