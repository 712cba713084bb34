// Stand-in for the product's SQL Server database: builds, in an empty PostgreSQL database, the tables of the
// five EF models (a table several contexts map gets the union of their columns; texts `citext`), SQL Server's getdate(), the
// row-version triggers, the Vista* views and table functions the code reads (computed from the tables), and a
// small seed (Semilla.cs). Run by preparar-db.sh; the argument is the SQL Server style connection string.
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Npgsql;
using PribeBex.DataContext.Mivonex;
using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.DataContext.Mivonex.EntitiesApiClient;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesNbe;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;

namespace PrepararDb;

internal static class Program
{
    private static string _cadena = "";

    internal static T Contexto<T>() where T : DbContext
    {
        var opciones = new DbContextOptionsBuilder<T>();
        Helpers.BuildOptions(_cadena, opciones);
        return (T)Activator.CreateInstance(typeof(T), opciones.Options)!;
    }

    private static async Task<int> Main(string[] args)
    {
        _cadena = args.Length > 0 ? args[0] : "Server=localhost;Database=mivonex;User ID=postgres;Password=postgres";
        DbContext[] contextos = [Contexto<MivonexSecurityContext>(), Contexto<MivonexApiClientContext>(), Contexto<MivonexNbeContext>(),
            Contexto<MivonexInvContext>(), Contexto<MivonexContext>()];

        var esquema = new Esquema();
        foreach (var contexto in contextos)
            esquema.Agregar(contexto.GetService<IDesignTimeModel>().Model);

        await using var conexion = new NpgsqlConnection(SqlServerConexion.ANpgsql(_cadena));
        await conexion.OpenAsync();
        foreach (var sql in esquema.Ddl().Concat(Vistas.Sql(esquema)))
        {
            try
            {
                await using var comando = new NpgsqlCommand(sql, conexion);
                await comando.ExecuteNonQueryAsync();
            }
            catch (PostgresException e)
            {
                Console.Error.WriteLine($"{e.MessageText}\n{sql}");
                return 1;
            }
        }
        Console.WriteLine($"Tablas: {esquema.Tablas.Count}, vistas: {Vistas.Definiciones.Length}, funciones: {Vistas.Funciones.Length}");

        await Semilla.Sembrar();
        Console.WriteLine("Semilla cargada.");
        return 0;
    }
}

/// <summary>Tables, views and table functions of all models, merged by (lower-case) name.</summary>
internal sealed class Esquema
{
    /// <param name="Requerida">Some model reads it into a non-nullable property: it gets a neutral default.</param>
    /// <param name="NoNula">Every model that maps it has it required (scaffolded from a NOT NULL column).</param>
    internal sealed record Columna(string Nombre, string Tipo, string? Defecto, bool Identidad, bool VersionFila, bool Requerida, bool NoNula);

    internal sealed class Tabla
    {
        public List<Columna> Columnas { get; } = [];
        public string[] Clave { get; set; } = [];
        public Columna? Buscar(string nombre) => Columnas.FirstOrDefault(c => c.Nombre == nombre);
    }

    public Dictionary<string, Tabla> Tablas { get; } = [];
    public Dictionary<string, Tabla> VistasModelo { get; } = [];
    public Dictionary<string, (string[] Parametros, Tabla Resultado)> Funciones { get; } = [];

    public void Agregar(IModel modelo)
    {
        var relacional = modelo.GetRelationalModel();
        var funciones = relacional.Functions.Where(f => !f.IsBuiltIn && f.EntityTypeMappings.Any()).ToList();
        var resultadosFunciones = funciones.SelectMany(f => f.EntityTypeMappings.Select(m => m.TypeBase)).ToHashSet();
        foreach (var tabla in relacional.Tables)
        {
            if (tabla.EntityTypeMappings.All(m => resultadosFunciones.Contains(m.TypeBase)))
                continue;
            var destino = Unir(Tablas, tabla.Name, tabla.Columns);
            if (destino.Clave.Length == 0 && tabla.PrimaryKey != null)
                destino.Clave = tabla.PrimaryKey.Columns.Select(c => c.Name).ToArray();
        }
        foreach (var vista in relacional.Views)
            Unir(VistasModelo, vista.Name, vista.Columns);
        foreach (var funcion in funciones)
            Funciones[funcion.Name] = (funcion.Parameters.Select(p => p.StoreType).ToArray(), Unir([], funcion.Name, funcion.Columns));
    }

    private static Tabla Unir(Dictionary<string, Tabla> destino, string nombre, IEnumerable<IColumnBase> columnas)
    {
        if (!destino.TryGetValue(nombre, out var tabla))
            destino[nombre] = tabla = new Tabla();
        foreach (var columna in columnas)
        {
            var propiedad = columna.PropertyMappings.First().Property;
            var requerida = columna.PropertyMappings.Any(m => !m.Property.IsNullable);
            var noNula = columna.PropertyMappings.All(m => !m.Property.IsNullable);
            var previa = tabla.Buscar(columna.Name);
            if (previa != null)
            {
                tabla.Columnas[tabla.Columnas.IndexOf(previa)] = previa with { Requerida = previa.Requerida || requerida, NoNula = previa.NoNula && noNula };
                continue;
            }
            string? defecto = (columna as IColumn)?.DefaultValueSql;
            if (defecto == null && columna is IColumn c && c.DefaultValue != null)
                defecto = c.StoreTypeMapping.GenerateSqlLiteral(c.DefaultValue);
            var identidad = propiedad.GetValueGenerationStrategy() is Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityByDefaultColumn
                or Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.IdentityAlwaysColumn
                or Npgsql.EntityFrameworkCore.PostgreSQL.Metadata.NpgsqlValueGenerationStrategy.SerialColumn;
            var versionFila = propiedad.IsConcurrencyToken && propiedad.ValueGenerated == ValueGenerated.OnAddOrUpdate && propiedad.ClrType == typeof(byte[]);
            // No length limits: the code stores Encriptor output (Base64, longer than the clear text) in short columns.
            var tipo = columna.StoreType.StartsWith("character varying") ? "text" : columna.StoreType;
            tabla.Columnas.Add(new Columna(columna.Name, tipo, defecto, identidad, versionFila, requerida, noNula));
        }
        return tabla;
    }

    /// <summary>
    /// Value that stands for "not given" in a column a .NET value type reads: other contexts insert rows
    /// without the columns only this one maps.
    /// </summary>
    public static string ValorNeutro(string tipo) => tipo switch
    {
        "boolean" => "false",
        "uuid" => "gen_random_uuid()",
        "date" => "current_date",
        "bytea" => "'\\x'::bytea",
        _ when tipo.StartsWith("timestamp") => "getdate()",
        _ when tipo.StartsWith("time") || tipo.StartsWith("interval") => "'00:00'",
        _ when tipo.StartsWith("character") || tipo.StartsWith("varchar") || tipo is "text" or "citext" => "''",
        _ => "0"
    };

    public IEnumerable<string> Ddl()
    {
        yield return "CREATE EXTENSION IF NOT EXISTS postgis";
        yield return "CREATE EXTENSION IF NOT EXISTS citext";
        // SQL Server's getdate(): local date and time of the statement, as datetime (no time zone).
        yield return "CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp LANGUAGE sql VOLATILE AS $$ SELECT clock_timestamp()::timestamp $$";
        foreach (var (nombre, tabla) in Tablas.OrderBy(t => t.Key))
        {
            var lineas = tabla.Columnas.Select(c =>
            {
                var linea = $"    \"{c.Nombre}\" {c.Tipo}";
                if (c.Identidad) linea += " GENERATED BY DEFAULT AS IDENTITY";
                else if (c.Defecto != null) linea += $" DEFAULT {c.Defecto}";
                else if (c.Requerida && !tabla.Clave.Contains(c.Nombre)) linea += $" DEFAULT {ValorNeutro(c.Tipo)}";
                if (tabla.Clave.Contains(c.Nombre) || c.NoNula) linea += " NOT NULL";
                return linea;
            }).ToList();
            if (tabla.Clave.Length > 0)
                lineas.Add($"    PRIMARY KEY ({string.Join(", ", tabla.Clave.Select(k => $"\"{k}\""))})");
            yield return $"CREATE TABLE \"{nombre}\" (\n{string.Join(",\n", lineas)}\n)";
        }
        // Row versions: a new value on every insert and update, as SQL Server's rowversion.
        foreach (var columna in Tablas.Values.SelectMany(t => t.Columnas).Where(c => c.VersionFila).Select(c => c.Nombre).Distinct())
            yield return $"CREATE OR REPLACE FUNCTION version_fila_{columna}() RETURNS trigger LANGUAGE plpgsql AS $$ BEGIN NEW.\"{columna}\" := uuid_send(gen_random_uuid()); RETURN NEW; END $$";
        foreach (var (nombre, tabla) in Tablas.OrderBy(t => t.Key))
            foreach (var columna in tabla.Columnas.Where(c => c.VersionFila))
                yield return $"CREATE TRIGGER \"{nombre}_{columna.Nombre}\" BEFORE INSERT OR UPDATE ON \"{nombre}\" FOR EACH ROW EXECUTE FUNCTION version_fila_{columna.Nombre}()";
    }
}
