using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class TasasDeCambio
{
    /// <summary>
    /// Fecha Tasa de Cambio
    /// </summary>
    public DateTime Fecha { get; set; }

    /// <summary>
    /// Id de Pais
    /// </summary>
    public string IdPais { get; set; } = null!;

    /// <summary>
    /// Id de Tipo Mercado
    /// </summary>
    public string IdMercado { get; set; } = null!;

    /// <summary>
    /// Moneda Local
    /// </summary>
    public string MonedaLocal { get; set; } = null!;

    /// <summary>
    /// Moneda Extranjera
    /// </summary>
    public string MonedaExtranjera { get; set; } = null!;

    /// <summary>
    /// Tasa MonedaExtranjera * Factor = MonedaLocal
    /// </summary>
    public decimal Factor { get; set; }

    /// <summary>
    /// Id de Usuario que Creo el Registro
    /// </summary>
    public string CreadoPor { get; set; } = null!;

    /// <summary>
    /// Fecha de Creacion del Registro
    /// </summary>
    public DateTime CreadoFecha { get; set; }

    /// <summary>
    /// Campo de Control para Actualizaciones
    /// </summary>
    public byte[]? Rwvs { get; set; }

    /// <summary>
    /// Id de Usuario que Modifico el Registro
    /// </summary>
    public string? ModificadoPor { get; set; }

    /// <summary>
    /// Null until the record is first modified.
    /// </summary>
    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Null means no end date. A rate applies from Fecha until FechaHasta. Example: Factor 36.5
    /// turns 10 foreign units into 365 local.
    /// </summary>
    public DateTime? FechaHasta { get; set; }

    /// <summary>
    /// Both currencies are required and refer to Monedas rows.
    /// </summary>
    public virtual Monedas MonedaExtranjeraNavigation { get; set; } = null!;

    public virtual Monedas MonedaLocalNavigation { get; set; } = null!;
}
