using PribeBex.DataContext.Mivonex.EntitiesNbe;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex;
public class MivonexSecurityContextFactory : ContextFactoryBase<MivonexSecurityContext>
{
    public override MivonexSecurityContext GetContextDesdeCadenaAdo(string connectionString, string appName = null)
    {
        // Defaults appName to "PribeBex" so the server sees a named session.
        appName ??= Helpers.AppPribeBex;

        return new MivonexSecurityContext(GetOptions(connectionString, appName));
    }
}
