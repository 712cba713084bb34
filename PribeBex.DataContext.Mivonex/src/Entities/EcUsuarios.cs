/*
 * Links a user id, a client id and an IdTv string, with an optional role.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcUsuarios
{
    public string IdUsuario { get; set; } = null!;
    public string IdCliente { get; set; } = null!;
    public string IdTv { get; set; } = null!;
    public string? Rol { get; set; }
}
