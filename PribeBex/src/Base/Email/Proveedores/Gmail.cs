using PribeBex.Base.Email.Proveedores.WebApiClients;

namespace PribeBex.Base.Email.Proveedores;

/// <summary>
/// Proveedor de correo Gmail; cada implementación da el cliente de la API con sus tokens.
/// </summary>
public abstract class Gmail
{
    protected GmailWebApiClient? _webApiClient;

    protected abstract GmailWebApiClient WebApiClient { get; }
}
