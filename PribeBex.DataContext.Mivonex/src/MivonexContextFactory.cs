/*
 * Builds the main MivonexContext from an ADO-style connection string, using the SQL Server options
 * prepared by the inherited GetOptions.
 */
using PribeBex.DataContext.Mivonex.Entities;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex;

public class MivonexContextFactory : ContextFactoryBase<MivonexContext>
{
    public override MivonexContext GetContextDesdeCadenaAdo(string connectionString, string appName = null)
    {
        // A null application name falls back to "PribeBex".
        appName ??= Helpers.AppPribeBex;

        return new MivonexContext(GetOptions(connectionString, appName));
    }
}
