using System;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Denominaciones de las monedas.  Se utilizan para el cálculo del cierre de caja.  El sistema suma automáticamente cuando se cierra con el botón TOTAL.  El cajero debe contar las denominaciones que tenga en su caja e introducir las cantidades para ver si se cuadra el efectivo.
/// </summary>
public partial class MonedasDenominaciones
{
    /// <summary>
    /// Identificador de la monada a la que pertenece la denominación.   Por ejemplo: USD, VES
    /// </summary>
    public string IdMoneda { get; set; } = null!;

    /// <summary>
    /// El monto de la denominación.   Por ejemplo: 5, 1, 0.5, 50000, 20000 etc.
    /// </summary>
    public decimal Monto { get; set; }

    /// <summary>
    /// Indica si es BILLETE o MONEDA.    0 = MONEDA      1 =BILLETE
    /// </summary>
    public byte EsBillete { get; set; }

    /// <summary>
    /// Descripcion de la denominación.  Por ejemplo: Billete de 5 dolares
    /// </summary>
    public string? Descripcion { get; set; }

    /// <summary>
    /// Row version column; a concurrent update fails when this value no longer matches the one
    /// read.
    /// </summary>
    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Each denomination belongs to exactly one currency; Monto is a face value in that currency,
    /// so 0.5 and 50000 are in their own units.
    /// </summary>
    public virtual Monedas IdMonedaNavigation { get; set; } = null!;
}
