/*
 * Links a button, identified by IdAmbiente and IdCategoria and reached through Id, to one sales
 * variant given by IdVariante.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Pos03BotonesVariantes
{
    public string IdAmbiente { get; set; } = null!;

    public int IdCategoria { get; set; }

    public string IdVariante { get; set; } = null!;

    public virtual Pos03Botones Id { get; set; } = null!;

    public virtual VariantesVenta IdVarianteNavigation { get; set; } = null!;
}
