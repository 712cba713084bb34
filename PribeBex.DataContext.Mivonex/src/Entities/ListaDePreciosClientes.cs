/*
 * Joins a client within a company to a price list, and carries only the three ids plus one
 * required navigation for each of them.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ListaDePreciosClientes
{
    public string IdCliente { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdLista { get; set; } = null!;

    public virtual Clientes IdClienteNavigation { get; set; } = null!;

    public virtual Companias IdCompaniaNavigation { get; set; } = null!;

    public virtual ListaDePrecios IdListaNavigation { get; set; } = null!;
}
