using PribeBex.Base.Modelos.BO.Dinero;

namespace PribeBex.Base.Modelos.Mivonex.Ger.Dto;

/// <summary>
/// Cotización del día de una moneda extranjera respecto de la moneda local (bolívares).
/// </summary>
public class ECotizacionIntracompania
{
    public string CodigoMoneda { get; set; } = string.Empty;

    public string? Simbolo { get; set; }

    /// <summary>
    /// Unidades de moneda local por una unidad de la moneda.
    /// </summary>
    public decimal Factor { get; set; }

    public DateTime Fecha { get; set; }

    /// <summary>
    /// Descripción de la moneda local en que se expresa el factor.
    /// </summary>
    public string? DescripcionBolivares { get; set; }

    public static explicit operator Factor(ECotizacionIntracompania cotizacion) => new()
    {
        CodigoMoneda = cotizacion.CodigoMoneda,
        Simbolo = cotizacion.Simbolo,
        Valor = cotizacion.Factor,
        Fecha = cotizacion.Fecha
    };
}
