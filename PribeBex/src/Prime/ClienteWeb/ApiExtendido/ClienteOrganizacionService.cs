namespace PribeBex.Prime.ClienteWeb.ApiExtendido;

/// <summary>
/// Servicio del cliente web que los componentes (TorraNex.Client.BaseComponent) reciben; nadie usa aún sus miembros.
/// </summary>
public class ClienteOrganizacionService
{
}
