using PribeBex.Base.Interfaces;

namespace PribeBex.Base.Modelos.BO.Dinero;

/// <summary>
/// Divisa con sus factores de conversión respecto de la moneda local.
/// </summary>
public class Moneda : Divisa, IConsumeBaseDeDatos
{
    /// <summary>
    /// Factor oficial (FactorConversion).
    /// </summary>
    public decimal? FactorOficial { get; set; }

    /// <summary>
    /// Factor para calcular precios de venta (FactorConversionAlternativo).
    /// </summary>
    public decimal? FactorCalculoPVP { get; set; }

    /// <summary>
    /// Factor de mercado para pagos y precios en moneda local (FactorConversionMercadoActual).
    /// </summary>
    public decimal? FactorPagosPreciosLocal { get; set; }

    /// <summary>
    /// Factor de mercado para pagos y precios en moneda extranjera (FactorConversionMercadoActual2).
    /// </summary>
    public decimal? FactorPagosPreciosMonedaExt { get; set; }

    /// <summary>
    /// La base de datos guarda los montos en moneda extranjera.
    /// </summary>
    public bool BaseDeDatosEsEnMonedaExtranjera { get; set; }

    public bool CargadoOk { get; set; }
}
