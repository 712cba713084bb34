/*
 * Specializes the Gmail provider so that its web API client is a GmailWebApiClientMivonex built on
 * the Mivonex API client context given to the constructor.
 */
using PribeBex.Base.Email.Proveedores;
using PribeBex.Base.Modelos.Mivonex.Email.Proveedores.WebApiClients;
using PribeBex.DataContext.Mivonex.EntitiesApiClient;

namespace PribeBex.Base.Modelos.Mivonex.Email.Proveedores;

public class GmailMivonex : Gmail
{
    protected readonly MivonexApiClientContext _mivonexContext;
    public GmailMivonex(MivonexApiClientContext mivonexContext)
    {
        _mivonexContext = mivonexContext;
    }

    /// <summary>
    /// Created on first access and cached in the inherited field, so every later use shares one
    /// client.
    /// </summary>
    protected override Base.Email.Proveedores.WebApiClients.GmailWebApiClient WebApiClient => _webApiClient ??= new GmailWebApiClientMivonex(_mivonexContext);
}
