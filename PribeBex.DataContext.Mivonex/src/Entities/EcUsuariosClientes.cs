/*
 * Links VUserId to a client id, with an optional order number and a nullable Activo flag.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcUsuariosClientes
{
    public string VUserId { get; set; } = null!;
    public string IdCliente { get; set; } = null!;
    public int? Orden { get; set; }
    public bool? Activo { get; set; }
}
