/*
 * Holds a token and an encrypted user id for a page; Encriptor decrypts the id on request.
 */
using PribeBex.Base.Utils;

namespace PribeBex.Srv.Models.Paginas.Usuarios;

public class UsuarioTokenModel : PaginaModel
{
    public string Token { get; set; }
    public string UserId { get; set; }

    public string? UserIdDec()
    {
        return Encriptor.Decrypt(UserId);
    }
}
