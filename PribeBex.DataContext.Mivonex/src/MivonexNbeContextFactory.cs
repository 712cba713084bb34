using PribeBex.DataContext.Mivonex.EntitiesNbe;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex;

public class MivonexNbeContextFactory : ContextFactoryBase<MivonexNbeContext>
{
    public override MivonexNbeContext GetContextDesdeCadenaAdo(string connectionString, string appName = null)
    {
        // Defaults the application name to "PribeBex" when none is passed.
        appName ??= Helpers.AppPribeBex;

        return new MivonexNbeContext(GetOptions(connectionString, appName));
    }
}
