/*
 * A document with a title, an optional full-page flag, an optional external resource string,
 * optional content text and six nullable bytes U1 to U6.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcDocs
{
    public int IdDoc { get; set; }

    public string Titulo { get; set; } = null!;

    public bool? PaginaCompleta { get; set; }

    public string? RecursoExterno { get; set; }

    public string? Contenido { get; set; }

    public byte? U1 { get; set; }

    public byte? U2 { get; set; }

    public byte? U3 { get; set; }

    public byte? U4 { get; set; }

    public byte? U5 { get; set; }

    public byte? U6 { get; set; }
}
