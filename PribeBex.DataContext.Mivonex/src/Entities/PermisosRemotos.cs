/*
 * Tracks one remote permission request: who asked, from which point, the permission code, any
 * details, and the reply with its author and date. Each request is identified by both an int Id
 * and a Guid.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PermisosRemotos
{
    public int Id { get; set; }

    public DateTime Fecha { get; set; }

    public int Permiso { get; set; }

    public string SolicitadoPor { get; set; } = null!;

    public string SolicitadoDesdePunto { get; set; } = null!;

    public string? Detalles { get; set; }

    /// <summary>
    /// True son aprobados y null están por resolverse
    /// </summary>
    public bool? Aprobado { get; set; }

    /// <summary>
    /// RespuestaPor and RespuestaFecha are nullable, so a request with no reply yet can leave them
    /// null.
    /// </summary>
    public string? RespuestaPor { get; set; }

    public DateTime? RespuestaFecha { get; set; }

    public Guid Guid { get; set; }

    public virtual Puntos SolicitadoDesdePuntoNavigation { get; set; } = null!;
}
