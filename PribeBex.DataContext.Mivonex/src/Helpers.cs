/*
 * Converts ADO-style connection strings into SqlClient connection strings and applies the shared
 * EF Core SQL Server configuration. The Conexion-based BuildOptions and GetOptions first pass the
 * raw string and an application name through MigrarCadenaConexionAdo. They then hand the result to
 * the string-based BuildOptions, which registers SQL Server with spatial support and single-query
 * loading.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Win32;
using System;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace PribeBex.DataContext.Mivonex;
public static class Helpers
{
    internal const string AppPribeBex = "PribeBex";

    public static void BuildOptions(this DbContextOptionsBuilder optionsBuilder, Conexion conexion)
    {
        // A Conexion without an application name is reported to the server as "PribeBex".
        var connectionString = MigrarCadenaConexionAdo(conexion.CadenaConexion, conexion.NombreAplicacion ?? AppPribeBex);
        BuildOptions(connectionString, optionsBuilder);
    }

    public static DbContextOptions GetOptions(string cadenaConexionAdo, string nombreAplicacion)
    {
        var connectionString = MigrarCadenaConexionAdo(cadenaConexionAdo, nombreAplicacion);

        DbContextOptionsBuilder optionsBuilder = new DbContextOptionsBuilder();
        BuildOptions(connectionString, optionsBuilder);

        return optionsBuilder.Options;
    }

    /// <summary>
    /// Configurar las Opciones.
    /// </summary>
    /// <param name="optionsBuilder"></param>
    public static void BuildOptions(string connectionString, DbContextOptionsBuilder optionsBuilder)
    {
        optionsBuilder.UseSqlServer(connectionString, x =>
        {
            // Enables mapping of NetTopologySuite geometry types to SQL Server spatial columns.
            x.UseNetTopologySuite();
            // Related collections load in one joined SQL query rather than in split queries.
            x.UseQuerySplittingBehavior(QuerySplittingBehavior.SingleQuery);
        });
    }

    internal static string MigrarCadenaConexionAdo(string cadenaConexionAdo, string nombreAplicacion)
    {
        SqlConnectionStringBuilder sqlCadena = new SqlConnectionStringBuilder();

        // Only entries that split into exactly two parts around '=' are kept, and keys match by
        // case-insensitive prefix. Unrecognised keys such as Provider are dropped, and a later
        // matching key overwrites an earlier one.
        foreach (string item in cadenaConexionAdo.Split(';').ToList())
        {
            if (!string.IsNullOrWhiteSpace(item))
            {
                var filtro = item.Split('=').ToList();
                if (filtro.Count == 2)
                {
                    if (filtro[0].StartsWith("server", StringComparison.InvariantCultureIgnoreCase))
                    {
                        sqlCadena.DataSource = filtro[1];
                    }
                    else if (filtro[0].StartsWith("data source", StringComparison.InvariantCultureIgnoreCase))
                    {
                        sqlCadena.DataSource = filtro[1];
                    }

                    if (filtro[0].StartsWith("uid", StringComparison.InvariantCultureIgnoreCase))
                    {
                        sqlCadena.UserID = filtro[1];
                    }
                    else if (filtro[0].StartsWith("user id", StringComparison.InvariantCultureIgnoreCase))
                    {
                        sqlCadena.UserID = filtro[1];
                    }

                    if (filtro[0].StartsWith("pwd", StringComparison.InvariantCultureIgnoreCase))
                    {
                        sqlCadena.Password = filtro[1];
                    }
                    else if (filtro[0].StartsWith("password", StringComparison.InvariantCultureIgnoreCase))
                    {
                        sqlCadena.Password = filtro[1];
                    }

                    if (filtro[0].StartsWith("initial catalog", StringComparison.InvariantCultureIgnoreCase))
                    {
                        sqlCadena.InitialCatalog = filtro[1];
                    }
                }
            }
        }

        // A SQL login needs both a non-blank user and a non-blank password.
        bool tieneUserId = !string.IsNullOrWhiteSpace(sqlCadena.UserID) && !string.IsNullOrWhiteSpace(sqlCadena.Password);

        // Encriptar y Configurar adicionales            
        sqlCadena.Encrypt = Microsoft.Data.SqlClient.SqlConnectionEncryptOption.Optional;
        // The name passed in becomes the program name the server records for the session.
        sqlCadena.ApplicationName = nombreAplicacion;
        sqlCadena.MultipleActiveResultSets = true;

        // Excluir Seguridad Integrada si es un Inicio por Usuario
        if (tieneUserId)
        {
            sqlCadena.IntegratedSecurity = false;
            sqlCadena.Authentication = SqlAuthenticationMethod.SqlPassword;
        }
        else if (string.IsNullOrWhiteSpace(sqlCadena.UserID))
        {
            // For example, "Provider=SQLOLEDB;Data Source=srv;Initial Catalog=db" has no user, so
            // it ends up using Windows authentication. A user without a password matches neither
            // branch and keeps the builder defaults.
            sqlCadena.IntegratedSecurity = true;
        }

        return sqlCadena.ConnectionString;
    }
}
