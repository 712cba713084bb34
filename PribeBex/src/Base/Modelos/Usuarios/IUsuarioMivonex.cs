namespace PribeBex.Base.Modelos.Usuarios;

/// <summary>
/// Un usuario de la base de datos Mivonex (UsuarioDbMivonex).
/// </summary>
public interface IUsuarioMivonex
{
}
