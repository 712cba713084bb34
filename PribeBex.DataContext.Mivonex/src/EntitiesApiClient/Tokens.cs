/*
 * Holds one Tokens row of strings, dates and an Activo flag. It has no navigation properties, so
 * it links to no other class here.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesApiClient;

public partial class Tokens
{
    public string IdAplicacion { get; set; } = null!;

    public string IdUsuario { get; set; } = null!;

    public string Titulo { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public string CreadoPor { get; set; } = null!;

    /// <summary>
    /// Like the other non-nullable strings, this starts as null through null! until it is assigned.
    /// </summary>
    public string AccessToken { get; set; } = null!;

    public string RefreshToken { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public bool Activo { get; set; }

    public string? EmailRelacionado { get; set; }
}
