/*
 * Holds one size pattern as a plain row. MivonexContext gives it the key IdPatron and no
 * relationships, so EF neither navigates nor enforces any link between a pattern and the rows that
 * use its code.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Size pattern: a title and up to 36 size labels (T01..T36) for the quantities C01..C36 of a
/// movement line.
/// </summary>
public class CantidadesPatrones
{
    /// <summary>
    /// The primary key of the pattern. It is a non-nullable string initialized with null!, so it
    /// has to be set before the row is saved.
    /// </summary>
    public string IdPatron { get; set; } = null!;

    public string? Descripcion { get; set; }

    public string? Titulo { get; set; }

    /// <summary>
    /// Every label column is nullable, so a pattern with fewer than 36 sizes can leave the
    /// remaining labels null.
    /// </summary>
    public string? T01 { get; set; }

    public string? T02 { get; set; }

    public string? T03 { get; set; }

    public string? T04 { get; set; }

    public string? T05 { get; set; }

    public string? T06 { get; set; }

    public string? T07 { get; set; }

    public string? T08 { get; set; }

    public string? T09 { get; set; }

    public string? T10 { get; set; }

    public string? T11 { get; set; }

    public string? T12 { get; set; }

    public string? T13 { get; set; }

    public string? T14 { get; set; }

    public string? T15 { get; set; }

    public string? T16 { get; set; }

    public string? T17 { get; set; }

    public string? T18 { get; set; }

    public string? T19 { get; set; }

    public string? T20 { get; set; }

    public string? T21 { get; set; }

    public string? T22 { get; set; }

    public string? T23 { get; set; }

    public string? T24 { get; set; }

    public string? T25 { get; set; }

    public string? T26 { get; set; }

    public string? T27 { get; set; }

    public string? T28 { get; set; }

    public string? T29 { get; set; }

    public string? T30 { get; set; }

    public string? T31 { get; set; }

    public string? T32 { get; set; }

    public string? T33 { get; set; }

    public string? T34 { get; set; }

    public string? T35 { get; set; }

    public string? T36 { get; set; }
}
