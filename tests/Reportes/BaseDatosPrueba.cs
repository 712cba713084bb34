using System.Security.Claims;
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex;
using PribeBex.DataContext.Mivonex.Entities;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;

namespace Backend.Tests.Reportes;

/// <summary>
/// Contextos sobre la base de datos preparada (stubs/db/preparar-db.sh) y códigos únicos para que cada prueba
/// trabaje con sus propios datos. La cadena se toma de MIVONEX_CONEXION o es la de la base mivonex local.
/// </summary>
internal static class BaseDatosPrueba
{
    public static string Cadena { get; } = Environment.GetEnvironmentVariable("MIVONEX_CONEXION") is { Length: > 0 } cadena
        ? cadena
        : "Server=localhost;Database=mivonex;User ID=postgres;Password=postgres";

    private static T Contexto<T>() where T : DbContext
    {
        var opciones = new DbContextOptionsBuilder<T>();
        Helpers.BuildOptions(Cadena, opciones);
        return (T)Activator.CreateInstance(typeof(T), opciones.Options)!;
    }

    public static MivonexInvContext Inv() => Contexto<MivonexInvContext>();

    public static MivonexSecurityContext Sec() => Contexto<MivonexSecurityContext>();

    public static MivonexContext Principal() => Contexto<MivonexContext>();

    /// <summary>
    /// Código de <paramref name="largo"/> caracteres que empieza por el prefijo y no se repite entre pruebas.
    /// </summary>
    public static string Codigo(string prefijo, int largo = 8)
        => (prefijo + Guid.NewGuid().ToString("N").ToUpperInvariant())[..largo];

    /// <summary>
    /// Registra un usuario con el correo dado y lo autentica como lo hace el servidor con el token de un usuario.
    /// </summary>
    public static async Task<UsuarioDbMivonex> UsuarioAutenticado(MivonexSecurityContext sec)
    {
        string login = Codigo("U");
        string email = $"{login.ToLowerInvariant()}@prueba.test";
        sec.Usuarios.Add(new PribeBex.DataContext.Mivonex.EntitiesSecurity.Usuarios
        {
            IdUsuario = login,
            Descripcion = $"Usuario {login}",
            Email = email,
            RecibeEmailGerencial = true,
        });
        await sec.SaveChangesAsync();

        var usuario = new UsuarioDbMivonex();
        var identidad = new ClaimsIdentity([new Claim("email", email)], "Bearer");
        Assert.True(await usuario.AutenticarUsuarioWebAsync(sec, identidad));
        return usuario;
    }
}
