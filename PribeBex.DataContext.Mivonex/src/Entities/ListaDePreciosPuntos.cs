/*
 * Links an IdPunto to an IdLista, with a required navigation to each side.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ListaDePreciosPuntos
{
    public string IdPunto { get; set; } = null!;

    public string IdLista { get; set; } = null!;

    public virtual ListaDePrecios IdListaNavigation { get; set; } = null!;

    public virtual Puntos IdPuntoNavigation { get; set; } = null!;
}
