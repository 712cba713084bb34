namespace PribeBex.Base.Modelos.Mivonex.BO.Usuarios;

/// <summary>
/// Permisos de las fichas que maneja un objeto de negocio.
/// </summary>
public class PermisologiaFichas
{
}
