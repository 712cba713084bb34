/*
 * Checks how the SQL Server–style setup behaves on PostgreSQL. SqlServerConexion.ANpgsql rewrites
 * SQL Server connection strings into Npgsql ones. A security context maps column types and table
 * names, and rejects stale updates through the row-version column. FechaDb answers a raw GETDATE
 * query, and an inventory query shows that text compares without regard to case.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;

namespace Backend.Tests.DataLayer;

/// <summary>The SQL Server stand-in (stubs/SqlServer) against the prepared PostgreSQL database.</summary>
public class StandInSqlServerTests
{
    [Fact]
    public void Traduce_la_cadena_de_SQL_Server()
    {
        // The tcp: prefix and the named instance are dropped, and the port after the comma becomes
        // Port. A password that itself contains '=' must survive intact.
        var cadena = new Npgsql.NpgsqlConnectionStringBuilder(SqlServerConexion.ANpgsql(
            "Data Source=tcp:db01\\SQLEXPRESS,1533;Initial Catalog=ventas;User ID=u1;Password=p=1;Application Name=PribeBex"));

        Assert.Equal(("db01", 1533, "ventas", "u1", "p=1", "PribeBex"), (cadena.Host, cadena.Port, cadena.Database, cadena.Username, cadena.Password, cadena.ApplicationName));
        // "(local)" is translated to localhost.
        Assert.Contains("Host=localhost", SqlServerConexion.ANpgsql("Server=(local);Database=mivonex"));
    }

    [Fact]
    public async Task Guarda_lee_controla_la_concurrencia_y_da_la_fecha_del_servidor()
    {
        var codigo = BaseDatos.Codigo("M");
        await using (var contexto = BaseDatos.Contexto<MivonexSecurityContext>())
        {
            // money keeps 4 decimals, names are lower-cased.
            var propiedad = contexto.Model.FindEntityType(typeof(Monedas))!.FindProperty(nameof(Monedas.FactorConversion))!;
            // The assertion reads the mapped column type from the model, not from the database.
            Assert.Equal("numeric(19,4)", propiedad.GetColumnType());
            Assert.Equal("monedas", contexto.Model.FindEntityType(typeof(Monedas))!.GetTableName());

            // Rwvs is not set, so the database must supply it on insert.
            contexto.Monedas.Add(new Monedas { IdMoneda = codigo, Simbolo = "X", FactorConversion = 12.34567m, FactorConversionAlternativo = 2 });
            await contexto.SaveChangesAsync();
        }

        await using var lectura = BaseDatos.Contexto<MivonexSecurityContext>();
        // Two independent contexts load the same row, as two users would.
        await using var otro = BaseDatos.Contexto<MivonexSecurityContext>();
        var moneda = await lectura.Monedas.SingleAsync(m => m.IdMoneda == codigo);
        // numeric(19,4) rounds the fifth decimal: 12.34567 is stored as 12.3457.
        Assert.Equal(12.3457m, moneda.FactorConversion);
        Assert.NotEmpty(moneda.Rwvs!);

        // A row changed by someone else since it was read is not overwritten.
        var copia = await otro.Monedas.SingleAsync(m => m.IdMoneda == codigo);
        copia.Simbolo = "Y";
        // This save changes the row and its version. The lectura context still holds the old Rwvs,
        // so its update matches no row and EF raises DbUpdateConcurrencyException.
        await otro.SaveChangesAsync();
        moneda.Simbolo = "Z";
        await Assert.ThrowsAsync<DbUpdateConcurrencyException>(() => lectura.SaveChangesAsync());

        // SELECT GETDATE() Valor runs as written; the server's time without milliseconds.
        var fecha = FechaDb.FechaActual(lectura);
        Assert.Equal(0, fecha.Millisecond);
        Assert.InRange(fecha, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

        // Texts compare ignoring case, as under SQL Server's usual collation.
        var termino = "ham";
        await using var inv = BaseDatos.Contexto<PribeBex.DataContext.Mivonex.EntitiesInv.MivonexInvContext>();
        // The lower-case key "item01" still finds ITEM01, and the lower-case term matches the
        // stored description, so both comparisons ignore case.
        Assert.Equal("ITEM01", await inv.Items.Where(i => i.Descripcion.Contains(termino) && i.IdItem == "item01").Select(i => i.IdItem).SingleAsync());
    }
}
