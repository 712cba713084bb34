/*
 * Ties a price list to a pairing of department and IdMarca, and stores nothing besides the three
 * ids and a matching navigation for each.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ListaDePreciosVirtualDepartamentosMarcas
{
    public string IdLista { get; set; } = null!;

    public string IdDepartamento { get; set; } = null!;

    public string IdMarca { get; set; } = null!;

    public virtual Departamentos IdDepartamentoNavigation { get; set; } = null!;

    public virtual ListaDePrecios IdListaNavigation { get; set; } = null!;

    public virtual Marcas IdMarcaNavigation { get; set; } = null!;
}
