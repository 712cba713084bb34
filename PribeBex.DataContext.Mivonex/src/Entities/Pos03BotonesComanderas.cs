/*
 * Links a button, identified by IdAmbiente and IdCategoria and reached through the Id navigation,
 * to one comanda area given by IdAreaComanda.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Pos03BotonesComanderas
{
    public string IdAmbiente { get; set; } = null!;

    public int IdCategoria { get; set; }

    public string IdAreaComanda { get; set; } = null!;

    public virtual Pos03Botones Id { get; set; } = null!;

    public virtual AreasComanda IdAreaComandaNavigation { get; set; } = null!;
}
