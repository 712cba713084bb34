using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class TablaValoresLey
{
    /// <summary>
    /// Id de Pais
    /// </summary>
    public string IdPais { get; set; } = null!;

    /// <summary>
    /// VALORES,TABULADORES
    /// </summary>
    public string Clase { get; set; } = null!;

    /// <summary>
    /// Value identifier. It is read with IdPais and Clase for one country and class.
    /// </summary>
    public string IdValorLey { get; set; } = null!;

    public string? Descripcion { get; set; }

    /// <summary>
    /// Fecha de Creacion del Registro
    /// </summary>
    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// The date the value takes effect. Several rows may share a value identifier with different
    /// effective dates.
    /// </summary>
    public DateTime FechaVigencia { get; set; }

    /// <summary>
    /// Monto del Valor
    /// </summary>
    public decimal Valor { get; set; }

    /// <summary>
    /// Id de Moneda del Pais
    /// </summary>
    public string? IdMoneda { get; set; }

    /// <summary>
    /// Null when IdMoneda is null or the navigation is not loaded.
    /// </summary>
    public virtual Monedas? IdMonedaNavigation { get; set; }
}
