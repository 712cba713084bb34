// Stand-in for Microsoft.EntityFrameworkCore.SqlServer (+ .NetTopologySuite): no SQL Server runs here,
// so UseSqlServer hands on to Npgsql/PostgreSQL. It turns the SQL Server connection string into an
// Npgsql one, keeps DateTime as `timestamp`, maps SQL Server store types to PostgreSQL ones (every text
// as `citext`, so comparisons ignore case as under SQL Server's usual collation) and lower-cases every
// table, view, column and function name so all contexts meet on one table and unquoted SQL (e.g.
// `SELECT GETDATE() Valor`) matches. The database (citext, getdate(), row-version triggers, views) is
// prepared by stubs/db/preparar-db.sh; one the code creates itself (EnsureCreated) gets citext from the model.
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Npgsql;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerDbContextOptionsExtensions
    {
        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string connectionString,
            Action<SqlServerDbContextOptionsBuilder> sqlServerOptionsAction = null)
        {
            // DateTime keeps meaning SQL Server's datetime (no time zone), stored as `timestamp`.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
            optionsBuilder.UseNpgsql(SqlServerConexion.ANpgsql(connectionString),
                x => sqlServerOptionsAction?.Invoke(new SqlServerDbContextOptionsBuilder(x)));
            optionsBuilder.ReplaceService<IModelCustomizer, SqlServerModelCustomizer>();
            return optionsBuilder;
        }
    }
}

namespace Microsoft.EntityFrameworkCore.Infrastructure
{
    /// <summary>The options the code sets on SQL Server, passed on to Npgsql.</summary>
    public class SqlServerDbContextOptionsBuilder
    {
        private readonly NpgsqlDbContextOptionsBuilder _npgsql;

        public SqlServerDbContextOptionsBuilder(NpgsqlDbContextOptionsBuilder npgsql) => _npgsql = npgsql;

        public SqlServerDbContextOptionsBuilder UseNetTopologySuite()
        {
            _npgsql.UseNetTopologySuite();
            return this;
        }

        public SqlServerDbContextOptionsBuilder UseQuerySplittingBehavior(QuerySplittingBehavior querySplittingBehavior)
        {
            _npgsql.UseQuerySplittingBehavior(querySplittingBehavior);
            return this;
        }

        public SqlServerDbContextOptionsBuilder MigrationsAssembly(string assemblyName)
        {
            _npgsql.MigrationsAssembly(assemblyName);
            return this;
        }
    }

    /// <summary>SqlConnectionStringBuilder keys -> NpgsqlConnectionStringBuilder.</summary>
    public static class SqlServerConexion
    {
        public static string ANpgsql(string connectionString)
        {
            var sql = new SqlConnectionStringBuilder(connectionString);
            var pg = new NpgsqlConnectionStringBuilder();

            // Data Source: [tcp:]host[\instance][,port]; "." and "(local)" are this machine.
            var servidor = sql.DataSource ?? "";
            if (servidor.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase))
                servidor = servidor[4..];
            var partes = servidor.Split(',');
            var host = partes[0].Split('\\')[0].Trim();
            pg.Host = host is "" or "." or "(local)" ? "localhost" : host;
            if (partes.Length > 1 && int.TryParse(partes[1].Trim(), out var puerto))
                pg.Port = puerto;

            if (!string.IsNullOrWhiteSpace(sql.InitialCatalog))
                pg.Database = sql.InitialCatalog;
            if (!string.IsNullOrWhiteSpace(sql.UserID))
                pg.Username = sql.UserID;
            if (!string.IsNullOrEmpty(sql.Password))
                pg.Password = sql.Password;
            if (!string.IsNullOrWhiteSpace(sql.ApplicationName))
                pg.ApplicationName = sql.ApplicationName;
            pg.Timeout = sql.ConnectTimeout;
            return pg.ConnectionString;
        }
    }

    /// <summary>
    /// Runs after the context's OnModelCreating: SQL Server store types become PostgreSQL ones (texts
    /// `citext`) and every table, view, column and function name is lower-cased.
    /// </summary>
    public class SqlServerModelCustomizer : ModelCustomizer
    {
        public SqlServerModelCustomizer(ModelCustomizerDependencies dependencies) : base(dependencies)
        {
        }

        public override void Customize(ModelBuilder modelBuilder, DbContext context)
        {
            base.Customize(modelBuilder, context);
            var model = modelBuilder.Model;
            modelBuilder.HasPostgresExtension("citext");

            foreach (var funcion in model.GetDbFunctions())
            {
                funcion.Name = funcion.Name.ToLowerInvariant();
            }

            foreach (var entidad in model.GetEntityTypes())
            {
                if (entidad.GetViewName() is { } vista)
                    entidad.SetViewName(vista.ToLowerInvariant());
                else if (entidad.GetTableName() is { } tabla)
                    entidad.SetTableName(tabla.ToLowerInvariant());

                foreach (var propiedad in entidad.GetDeclaredProperties())
                {
                    propiedad.SetColumnName(propiedad.GetColumnName().ToLowerInvariant());
                    if (propiedad.GetColumnType() is { } tipo)
                        propiedad.SetColumnType(TipoPostgreSql(tipo));
                    if (propiedad.ClrType == typeof(string))
                        propiedad.SetColumnType("citext");
                    if (propiedad.GetDefaultValueSql() is { } valorSql)
                        propiedad.SetDefaultValueSql(valorSql.Replace("newid()", "gen_random_uuid()", StringComparison.OrdinalIgnoreCase));
                }
            }
        }

        /// <summary>SQL Server store type -> PostgreSQL store type.</summary>
        public static string TipoPostgreSql(string tipo)
        {
            var t = tipo.Trim().ToLowerInvariant();
            var parentesis = t.IndexOf('(');
            var nombre = parentesis < 0 ? t : t[..parentesis].Trim();
            var largo = parentesis < 0 ? "" : t[parentesis..];
            return nombre switch
            {
                // PostgreSQL's money keeps 2 decimals and lacks avg, * and /.
                "money" => "numeric(19,4)",
                "smallmoney" => "numeric(10,4)",
                "datetime" or "datetime2" or "smalldatetime" => "timestamp",
                "datetimeoffset" => "timestamp with time zone",
                "ntext" or "text" or "xml" or "sql_variant" => "text",
                "nvarchar" or "varchar" => largo is "" or "(max)" ? "text" : "varchar" + largo,
                "nchar" or "char" => "char" + largo,
                "image" or "varbinary" or "binary" or "rowversion" or "timestamp" => "bytea",
                "bit" => "boolean",
                "tinyint" => "smallint",
                "uniqueidentifier" => "uuid",
                "float" => "double precision",
                _ => t
            };
        }
    }
}
