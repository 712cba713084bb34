/*
 * Attaches a Tag string to a category id within an ambiente.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public class SalidaBotonesTags
{
    public int IdCategoria { get; set; }
    public string Tag { get; set; }
    public string IdAmbiente { get; set; }
}
