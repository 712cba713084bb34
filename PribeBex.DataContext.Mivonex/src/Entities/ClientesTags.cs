/*
 * Pairs a client id with one tag string; both are required and there are no navigations.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesTags
{
    public string IdCliente { get; set; } = null!;

    public string Tag { get; set; } = null!;
}
