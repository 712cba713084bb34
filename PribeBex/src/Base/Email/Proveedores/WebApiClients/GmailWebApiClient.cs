using PribeBex.Base.WebApi;

namespace PribeBex.Base.Email.Proveedores.WebApiClients;

/// <summary>
/// Cliente de la API de Gmail con tokens OAuth; dónde se guardan los tokens lo decide cada implementación.
/// </summary>
public abstract class GmailWebApiClient : WebApiClientAsincrono
{
    /// <summary>
    /// URL base de la API.
    /// </summary>
    public static string UrlApi { get; set; } = "https://gmail.googleapis.com/";

    protected GmailWebApiClient() : base(new Uri(UrlApi))
    {
        NombreServicio = "Gmail";
        UtilizaTokens = true;
    }

    public abstract Task<bool> GuardarTokens();

    public abstract Task<bool> TokensCargadosOk(bool forzar = true);
}
