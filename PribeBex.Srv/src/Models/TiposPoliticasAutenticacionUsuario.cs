namespace PribeBex.Srv.Models;

/// <summary>
/// Nombres de las políticas de autorización del servidor (nameof da el nombre con que se registran).
/// </summary>
public enum TiposPoliticasAutenticacionUsuario
{
	Usuario
}
