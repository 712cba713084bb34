using PribeBex.DataContext.Mivonex.EntitiesApiClient;
using PribeBex.DataContext.Mivonex.EntitiesNbe;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex;

public class MivonexApiClientContextFactory : ContextFactoryBase<MivonexApiClientContext>
{
    public override MivonexApiClientContext GetContextDesdeCadenaAdo(string connectionString, string appName = null)
    {
        // Without a name, the session identifies itself to the server as "PribeBex".
        appName ??= Helpers.AppPribeBex;

        return new MivonexApiClientContext(GetOptions(connectionString, appName));
    }
}
