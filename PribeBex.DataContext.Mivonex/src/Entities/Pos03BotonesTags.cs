/*
 * Attaches one text tag to a button, scoped by IdAmbiente and IdCategoria.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Pos03BotonesTags
{
    public int IdCategoria { get; set; }

    public string Tag { get; set; } = null!;

    public string IdAmbiente { get; set; } = null!;
}
