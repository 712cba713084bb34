/*
 * Pairs an IdItem with an optional title and up to three description lines.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class VistaItemDescripcion
{
    public string IdItem { get; set; } = null!;

    /// <summary>
    /// A bool? cannot be the condition of an if directly; compare it with == true, which treats
    /// null as false.
    /// </summary>
    public bool? TieneTituloContenido { get; set; }

    public string? TituloContenido01 { get; set; }

    public string? DescripcionItem01 { get; set; }

    public string? DescripcionItem02 { get; set; }

    public string? DescripcionItem03 { get; set; }
}
