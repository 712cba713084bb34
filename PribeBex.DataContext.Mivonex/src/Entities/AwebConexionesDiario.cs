/*
 * Daily connection entry by type, with an optional point, connection time and nullable byte flags,
 * and no navigations.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AwebConexionesDiario
{
    public DateTime Fecha { get; set; }

    public string Tipo { get; set; } = null!;

    public string? IdPunto { get; set; }

    public DateTime? FechaConexion { get; set; }

    public byte? Bloquear { get; set; }

    public byte? Refrescar { get; set; }
}
