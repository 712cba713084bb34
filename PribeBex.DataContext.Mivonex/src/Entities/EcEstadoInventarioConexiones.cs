using System;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// al recibir los datos, el servidor verificara que la fecha sea mayor a la presente, de lo contrario actualizara la hora para reemplazar posibles inconsistencias del reloj del punto remoto
/// </summary>
public partial class EcEstadoInventarioConexiones
{
    /// <summary>
    /// Connection log per customer.
    /// </summary>
    public string IdCliente { get; set; } = null!;

    /// <summary>
    /// The server may replace this time when the remote clock is behind, so it is not always the
    /// client's own.
    /// </summary>
    public DateTime Fecha { get; set; }

    public string? Ip { get; set; }

    /// <summary>
    /// Nullable; null means no alert state recorded.
    /// </summary>
    public bool? AlertaEnviada { get; set; }
}
