/*
 * A Gmail web API client whose token saving and loading are handed to Recursos, using a Mivonex
 * API client context held from construction.
 */
using System.Threading.Tasks;
using PribeBex.Base.Email.Proveedores.WebApiClients;
using PribeBex.Base.Modelos.Mivonex.WebApi;
using PribeBex.DataContext.Mivonex.EntitiesApiClient;

namespace PribeBex.Base.Modelos.Mivonex.Email.Proveedores.WebApiClients;

public class GmailWebApiClientMivonex : GmailWebApiClient
{
    private readonly MivonexApiClientContext _contextoDb;
    public GmailWebApiClientMivonex(MivonexApiClientContext mivonexContext)
    {
        _contextoDb = mivonexContext;
    }

    public override async Task<bool> GuardarTokens()
    {
        return await Recursos.GuardarTokens(_contextoDb, this);
    }

    public override async Task<bool> TokensCargadosOk(bool forzar = true)
    {
        var userId = UserId;
        var accessToken = AccessToken;
        var refreshToken = RefreshToken;

        // The current values are copied into locals because properties can't be passed by ref.
        // They are written back only when Recursos reports success; otherwise the properties stay
        // untouched.
        if (Recursos.TokensCargadosOk(_contextoDb, this, ref userId, ref accessToken, ref refreshToken, forzar))
        {
            UserId = userId;
            AccessToken = accessToken;
            RefreshToken = refreshToken;
            return true;
        }

        // Returns false as an already completed result; nothing is actually awaited.
        return await Task.FromResult(false);
    }
}
