namespace PribeBex.Prime.Dto.Auth;

/// <summary>
/// Almacén de tokens que los componentes (TorraNex.Client.BaseComponent) reciben; nadie usa aún sus miembros.
/// </summary>
public class TokenStore
{
}
