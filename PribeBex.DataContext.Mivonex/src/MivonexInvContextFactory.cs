/*
 * Builds a MivonexInvContext from an ADO-style connection string. The inherited GetOptions
 * converts the string and configures it for SQL Server before the context is constructed.
 */
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesNbe;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex;

public class MivonexInvContextFactory : ContextFactoryBase<MivonexInvContext>
{
    public override MivonexInvContext GetContextDesdeCadenaAdo(string connectionString, string appName = null)
    {
        // Null appName becomes "PribeBex" before the connection string is migrated.
        appName ??= Helpers.AppPribeBex;

        return new MivonexInvContext(GetOptions(connectionString, appName));
    }
}
