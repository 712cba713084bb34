/*
 * Checks the command-line setup of the connection string. With --preparar-db,
 * PrepararAppSettingsSolicitadoOk merges the encrypted connection, plus a price option, into the
 * app's appsettings.json, and ObtenerConnectionString later decrypts it. Without that switch, the
 * --sql-* switches only shape the returned string. Each test runs inside ConArchivoRestaurado,
 * because the file path is fixed.
 */
using System.Text.Json;
using Microsoft.Extensions.Configuration;
using PribeBex.Base.Utils;
using PribeBex.Srv;

namespace Backend.Tests.Base;

/// <summary>
/// --preparar-db escribe la conexión cifrada en {AppContext.BaseDirectory}/appsettings.json.
/// El código no permite otra carpeta, así que el archivo previo se guarda y se restaura.
/// </summary>
public class LineaDeComandosTests
{
    private static readonly string Archivo = Path.Combine(AppContext.BaseDirectory, "appsettings.json");

    private static readonly string[] ArgsPreparar =
        ["--preparar-db", "true", "--sql-server", "db01", "--sql-database", "Ventas", "--sql-user", "sa", "--sql-password", "secreto"];

    /// <summary>
    /// User and password switches add User Id and Password, followed by MARS and
    /// TrustServerCertificate.
    /// </summary>
    private const string Esperada = "Server=db01;Database=Ventas;User Id=sa;Password=secreto;MultipleActiveResultSets=true;TrustServerCertificate=True;";

    [Fact]
    public void PrepararDb_escribe_conexion_cifrada_y_ObtenerConnectionString_la_descifra()
    {
        ConArchivoRestaurado(() =>
        {
            // This Logging section is written first so the test can check that the merge keeps
            // existing keys.
            File.WriteAllText(Archivo, """{ "Logging": { "LogLevel": { "Default": "Warning" } } }""");

            Assert.True(LineaDeComandos.PrepararAppSettingsSolicitadoOk(new ConfigurationManager(), ArgsPreparar));

            using var json = JsonDocument.Parse(File.ReadAllText(Archivo));
            var cifrada = json.RootElement.GetProperty("ConnectionStrings").GetProperty("DefaultConnection").GetString();
            Assert.DoesNotContain("secreto", cifrada);
            Assert.Equal(Esperada, Encriptor.Decrypt(cifrada));
            Assert.Equal("Warning", json.RootElement.GetProperty("Logging").GetProperty("LogLevel").GetProperty("Default").GetString());
            // Preparing the file also writes OpcionesSrv.PrecioConImpuestoIncluido as true.
            Assert.True(json.RootElement.GetProperty("OpcionesSrv").GetProperty("PrecioConImpuestoIncluido").GetBoolean());

            var config = new ConfigurationManager();
            config.AddJsonFile(Archivo);
            // With no arguments, the connection comes from the config file and is decrypted.
            Assert.Equal(Esperada, LineaDeComandos.ObtenerConnectionString(config, []));
        });
    }

    [Fact]
    public void Sin_preparar_db_no_escribe_nada_y_los_switches_sql_solo_cambian_la_conexion()
    {
        ConArchivoRestaurado(() =>
        {
            string[] args = ["--sql-server", "db02", "--sql-database", "Compras", "--sql-integrated", "true"];

            // The method reports success even when there was nothing to prepare.
            Assert.True(LineaDeComandos.PrepararAppSettingsSolicitadoOk(new ConfigurationManager(), args));
            Assert.False(File.Exists(Archivo));

            // With --sql-integrated, the string uses Trusted_Connection instead of a user and
            // password, and has no TrustServerCertificate.
            Assert.Equal("Server=db02;Database=Compras;Trusted_Connection=True;MultipleActiveResultSets=true;",
                LineaDeComandos.ObtenerConnectionString(new ConfigurationManager(), args));
            Assert.False(File.Exists(Archivo));
        });
    }

    [Fact]
    public void Archivo_ilegible_se_reemplaza_por_uno_con_solo_la_conexion()
    {
        ConArchivoRestaurado(() =>
        {
            File.WriteAllText(Archivo, "{ esto no es json");

            Assert.True(LineaDeComandos.PrepararAppSettingsSolicitadoOk(new ConfigurationManager(), ArgsPreparar));

            using var json = JsonDocument.Parse(File.ReadAllText(Archivo));
            // Unparseable JSON is thrown away, and OpcionesSrv is not written either.
            Assert.Equal(["ConnectionStrings"], json.RootElement.EnumerateObject().Select(p => p.Name));
        });
    }

    /// <summary>
    /// Corre la prueba sin appsettings.json y deja el archivo como estaba. Las pruebas de esta clase no corren en paralelo entre sí.
    /// </summary>
    private static void ConArchivoRestaurado(Action prueba)
    {
        // A null here means there was no file, so the finally block deletes whatever the test
        // created.
        string? previo = File.Exists(Archivo) ? File.ReadAllText(Archivo) : null;
        try
        {
            File.Delete(Archivo);
            prueba();
        }
        finally
        {
            if (previo is null) File.Delete(Archivo);
            else File.WriteAllText(Archivo, previo);
        }
    }
}
