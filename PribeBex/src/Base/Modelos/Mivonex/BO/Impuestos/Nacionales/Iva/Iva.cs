/*
 * Describes a tax with up to five rates, one per rate class, and turns them into a fresh DatosIva
 * breakdown through GetDatosIva. The parameterless constructor sets CodigoImpuesto to the VAT code
 * constant. Other codes come through the string constructor.
 */
using PribeBex.Base.Tipos.Impuestos.Nacionales.Iva;
using System.Collections.ObjectModel;

namespace PribeBex.Base.Modelos.Mivonex.BO.Impuestos.Nacionales.Iva;

public class Iva
{
    public const string CODIGOIMPUESTO_IVA = "IVA";
    public const string CODIGOIMPUESTO_INC = "IMPOCONSUMO";
    public const string CODIGOIMPUESTO_INCBP = "INCBP"; //Impuesto de bebidas plásticas

    public const string IMPUESTO_NA = "N/A";

    protected string _codigoImpuesto;
    protected bool _activo;

    public bool EsNa { get; set; }

    public bool Activo { get; set; }

    public string CodigoImpuesto { get; set; }

    public ReadOnlyCollection<AlicuotaIva> Listado { get; set; }

    public Iva() : this(CODIGOIMPUESTO_IVA)
    { }

    /// <summary>
    /// Each call builds new rows, so breakdowns obtained from separate calls do not share state.
    /// </summary>
    public DatosIva GetDatosIva()
    {
        return new DatosIva(EsNa, AlicuotaGeneral, AlicuotaReducida, AlicuotaGeneralMasAdicional, AlicuotaOperacionesElectronicas, AlicuotaOperacionesElectronicas2, CodigoImpuesto);
    }

    public Iva(string codigoImpuesto)
    {
        CodigoImpuesto = codigoImpuesto;
    }

    public AlicuotaIva AlicuotaGeneral { get; set; }

    public AlicuotaIva AlicuotaReducida { get; set; }

    public AlicuotaIva AlicuotaGeneralMasAdicional { get; set; }

    public AlicuotaIva AlicuotaOperacionesElectronicas { get; set; }
    public AlicuotaIva AlicuotaOperacionesElectronicas2 { get; set; }

    public string Siglas { get; set; }

    /// <summary>
    /// Unlike DatosIva.RenglonDesdeClase, a class not listed here gives null rather than the
    /// general rate.
    /// </summary>
    public AlicuotaIva Alicuota(IvaClaseAlicuota clase = IvaClaseAlicuota.General)
    {
        AlicuotaIva Valor;

        switch (clase)
        {
            case IvaClaseAlicuota.General:
                Valor = AlicuotaGeneral;
                break;

            case IvaClaseAlicuota.Reducida:
                Valor = AlicuotaReducida;
                break;

            // ReducidaMas maps to the general-plus-additional rate, matching the row that DatosIva
            // selects for it.
            case IvaClaseAlicuota.ReducidaMas:
                Valor = AlicuotaGeneralMasAdicional;
                break;

            case IvaClaseAlicuota.OperacionesElectronicas:
                Valor = AlicuotaOperacionesElectronicas;
                break;

            case IvaClaseAlicuota.OperacionesElectronicas2:
                Valor = AlicuotaOperacionesElectronicas2;
                break;

            default:
                Valor = null;
                break;
        }

        return Valor;
    }
}
