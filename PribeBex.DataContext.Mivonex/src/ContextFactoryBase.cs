/*
 * Base for factories that turn an ADO-style connection string into a typed EF Core context: each
 * subclass constructs its context from the options that GetOptions builds.
 */
using Microsoft.EntityFrameworkCore;

namespace PribeBex.DataContext.Mivonex;
public abstract class ContextFactoryBase<TContextoDb> where TContextoDb : DbContext
{
    public abstract TContextoDb GetContextDesdeCadenaAdo(string connectionString, string appName = null);

    protected DbContextOptions<TContextoDb> GetOptions(string cadenaConexionAdo, string nombreAplicacion)
    {
        // Rewrites the ADO string into SqlClient form and stamps the application name before SQL
        // Server is configured.
        var connectionString = Helpers.MigrarCadenaConexionAdo(cadenaConexionAdo, nombreAplicacion);

        DbContextOptionsBuilder<TContextoDb> optionsBuilder = new DbContextOptionsBuilder<TContextoDb>();
        Helpers.BuildOptions(connectionString, optionsBuilder);

        return optionsBuilder.Options;
    }
}
