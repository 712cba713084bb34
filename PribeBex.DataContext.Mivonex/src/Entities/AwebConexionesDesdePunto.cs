/*
 * Log row for one connection from a point, with function type, result, timing, request and
 * response sizes, client version and batch number, and no navigations.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AwebConexionesDesdePunto
{
    public int IdConexion { get; set; }

    public string IdPunto { get; set; } = null!;

    public DateTime Fecha { get; set; }

    public string? TipoFuncion { get; set; }

    public int Resultado { get; set; }

    public bool TodoOk { get; set; }

    public string? LocalId { get; set; }

    public string? VersionSyretro { get; set; }

    public string Ip { get; set; } = null!;

    public int? Milisegundos { get; set; }

    public int? TamanoPeticion { get; set; }

    /// <summary>
    /// Each numeric measure has a string twin ending in C; nothing here keeps the two in step.
    /// </summary>
    public string? MilisegundosC { get; set; }

    public string? TamanoPeticionC { get; set; }

    public int? TamanoRespuesta { get; set; }

    public string? TamanoRespuestaC { get; set; }

    public int Lote { get; set; }
}
