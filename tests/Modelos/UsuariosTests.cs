/*
 * Checks the ways UsuarioDbMivonex signs in against the security context. An email claim can match
 * a registered user. An unknown email falls back to "DEMO" in demo mode, or to "INVITADO" carrying
 * the client whose email matches. A PIN matches on the last five digits of the stored, encrypted
 * value. Token builds the claims identity that AutenticarUsuarioWebAsync reads. CrearUsuarioAsync
 * inserts a user only when the id is missing. PinLibreAsync picks a five-digit PIN that no stored
 * PIN ends in. The last two tests check that TienePermiso follows the group of the user currently
 * signed in.
 */
using System.Security.Claims;
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Utils;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;

namespace Backend.Tests.Modelos;

/// <summary>
/// Inicio de sesión de UsuarioDbMivonex: por el correo del token (usuario, demo, invitado) y por PIN.
/// </summary>
public class UsuariosTests
{
    /// <summary>
    /// Only the "email" claim is set; giving an authentication type makes the identity count as
    /// authenticated.
    /// </summary>
    private static ClaimsIdentity Token(string email) => new([new Claim("email", email)], "Bearer");

    private static async Task<Usuarios> CrearUsuarioAsync(MivonexSecurityContext sec, string id, string? email = null, string? pin = null)
    {
        // Looking the id up first lets fixed ids such as "DEMO" and "INVITADO" be reused across
        // runs without a duplicate key. For an existing row, the email and pin arguments are
        // ignored.
        var usuario = await sec.Usuarios.FindAsync(id);
        if (usuario is null)
        {
            // The PIN is stored encrypted with Encriptor, as AutenticarPIN and PinLibreAsync
            // expect to decrypt it; a null pin stays null.
            usuario = new Usuarios { IdUsuario = id, Descripcion = "Usuario " + id, Email = email, Pin = pin is null ? null : Encriptor.Encrypt(pin), RecibeEmailGerencial = true };
            sec.Usuarios.Add(usuario);
            await sec.SaveChangesAsync();
        }
        return usuario;
    }

    /// <summary>
    /// Un PIN de 5 dígitos que ningún usuario tiene.
    /// </summary>
    private static async Task<int> PinLibreAsync(MivonexSecurityContext sec)
    {
        // Decrypts every stored PIN and keeps the last five characters of those with at least
        // five, e.g. a stored "912345" contributes "12345".
        var usados = (await sec.Usuarios.Select(u => u.Pin).ToListAsync()).Select(p => Encriptor.Decrypt(p)).Where(p => p.Length >= 5).Select(p => p[^5..]).ToHashSet();
        int pin;
        // The range 10000–99999 keeps pin.ToString() exactly five digits, so it compares directly
        // with the stored suffixes; it retries until the value is unused.
        do pin = Random.Shared.Next(10000, 100000); while (usados.Contains(pin.ToString()));
        return pin;
    }

    [Fact]
    public async Task Correo_del_token_de_un_usuario_registrado_inicia_su_sesion()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        var id = BaseDatosPrueba.Codigo("U");
        var email = id.ToLowerInvariant() + "@pruebas.com";
        await CrearUsuarioAsync(sec, id, email);

        var usuario = new UsuarioDbMivonex();
        Assert.True(await usuario.AutenticarUsuarioWebAsync(sec, Token(email)));

        // Login is the user id, and NombreCompleto comes from the Descripcion set in
        // CrearUsuarioAsync.
        Assert.Equal((id, email, "Usuario " + id), (usuario.Login, usuario.ClaimEmail, usuario.NombreCompleto));
        // RecibeReporteGerencial is expected true because CrearUsuarioAsync sets
        // RecibeEmailGerencial.
        Assert.True(usuario.Autenticado && usuario.RecibeReporteGerencial);
        Assert.False(usuario.EsAnonimo);
    }

    [Fact]
    public async Task Correo_desconocido_en_modo_demo_entra_como_DEMO()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        await CrearUsuarioAsync(sec, "DEMO");
        var email = BaseDatosPrueba.Codigo("X").ToLowerInvariant() + "@desconocido.com";

        // Only with esDemo true does an unmatched email fall back to the "DEMO" row created just
        // above.
        var usuario = new UsuarioDbMivonex(esDemo: true);
        Assert.True(await usuario.AutenticarUsuarioWebAsync(sec, Token(email)));

        // The login becomes "DEMO", but ClaimEmail keeps the unknown address from the token.
        Assert.Equal(("DEMO", email), (usuario.Login, usuario.ClaimEmail));
    }

    [Fact]
    public async Task Correo_desconocido_entra_como_INVITADO_con_su_cliente_asignado()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        await CrearUsuarioAsync(sec, "INVITADO");
        var cliente = BaseDatosPrueba.Codigo("CL");
        var email = cliente.ToLowerInvariant() + "@cliente.com";
        // The client is active and carries the token's email, which is how sign-in resolves
        // ClienteAsignado.
        sec.Clientes.Add(new Clientes { IdCliente = cliente, Descripcion = "Cliente " + cliente, Email = email, Activo = 1 });
        await sec.SaveChangesAsync();

        var usuario = new UsuarioDbMivonex();
        Assert.True(await usuario.AutenticarUsuarioWebAsync(sec, Token(email)));

        Assert.Equal(("INVITADO", cliente, email), (usuario.Login, usuario.ClienteAsignado, usuario.ClaimEmail));
        Assert.True(usuario.EsAnonimo && usuario.EsCliente);
        Assert.False(usuario.EsProveedor);
    }

    [Fact]
    public async Task PIN_correcto_inicia_sesion_y_uno_que_nadie_tiene_no()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        var id = BaseDatosPrueba.Codigo("P");
        // The free PIN is picked before the user exists, so it differs from every other user's
        // suffix.
        var pin = await PinLibreAsync(sec);
        // Se comparan los últimos 5 dígitos del PIN guardado.
        await CrearUsuarioAsync(sec, id, pin: "9" + pin);

        var usuario = new UsuarioDbMivonex();
        Assert.True(await usuario.AutenticarPIN(sec, pin));
        Assert.Equal(id, usuario.Login);

        var otro = new UsuarioDbMivonex();
        // This second call now also sees the new user's suffix, so it returns a PIN nobody has.
        // The failed attempt leaves Autenticado false and Login empty.
        Assert.False(await otro.AutenticarPIN(sec, await PinLibreAsync(sec)));
        Assert.False(otro.Autenticado);
        Assert.Equal(string.Empty, otro.Login);
    }

    [Fact]
    public async Task Los_permisos_siguen_al_grupo_del_ultimo_usuario_que_inicia_sesion()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        // A random number in [900000, 1000000) under module "PRUEBAS" gives a permission that only
        // this test grants.
        var clave = new ClavePermiso(Random.Shared.Next(900000, 1000000), "PRUEBAS");
        sec.DetalleArbol.Add(new DetalleArbol { IdCategoria = clave.Numero, IdModulo = clave.Modulo, Nombre = "Permiso de prueba" });
        // The permission is granted only to group ADMIN.
        sec.Permisos.Add(new Permisos { IdGrupo = "ADMIN", Permiso = clave.Numero, IdModulo = clave.Modulo, GrupoCliente = UsuarioDbMivonex.UsuarioMain, Creado = DateTime.Now });
        await sec.SaveChangesAsync();

        // PIN de la semilla: 12345 es de ADMIN (grupo ADMIN) y 11111 de VENDEDOR1 (grupo VENTAS).
        var usuario = new UsuarioDbMivonex();
        Assert.True(await usuario.AutenticarPIN(sec, 12345));
        Assert.True(usuario.TienePermiso(sec, clave));
        // The same object signs in again as another user, so the assertion below checks that the
        // earlier ADMIN grant does not carry over.
        Assert.True(await usuario.AutenticarPIN(sec, 11111));
        Assert.False(usuario.TienePermiso(sec, clave));
    }

    [Fact]
    public async Task Ver_cuentas_por_pagar_no_concede_ver_cuentas_por_cobrar()
    {
        using var sec = BaseDatosPrueba.Seguridad();
        var id = BaseDatosPrueba.Codigo("U");
        var grupo = BaseDatosPrueba.Codigo("G");
        sec.Grupos.Add(new Grupos { IdGrupo = grupo, Descripcion = "Grupo " + grupo });
        foreach (var clave in new[] { ClavesPermisos.CuentasXPagarVer, ClavesPermisos.CuentasXCobrarVer })
        {
            // Each key is added to DetalleArbol only if it is missing, so reruns against the same
            // database do not insert duplicates.
            if (!await sec.DetalleArbol.AnyAsync(d => d.IdCategoria == clave.Numero && d.IdModulo == clave.Modulo))
            {
                sec.DetalleArbol.Add(new DetalleArbol { IdCategoria = clave.Numero, IdModulo = clave.Modulo, Nombre = "Permiso " + clave.Numero });
                await sec.SaveChangesAsync();
            }
        }
        var cxp = ClavesPermisos.CuentasXPagarVer;
        // Only the accounts-payable key is granted to the new group.
        sec.Permisos.Add(new Permisos { IdGrupo = grupo, Permiso = cxp.Numero, IdModulo = cxp.Modulo, GrupoCliente = UsuarioDbMivonex.UsuarioMain, Creado = DateTime.Now });
        (await CrearUsuarioAsync(sec, id, id.ToLowerInvariant() + "@pruebas.com")).IdGrupo = grupo;
        await sec.SaveChangesAsync();

        var usuario = new UsuarioDbMivonex();
        Assert.True(await usuario.AutenticarUsuarioWebAsync(sec, Token(id.ToLowerInvariant() + "@pruebas.com")));
        Assert.True(usuario.TienePermiso(sec, ClavesPermisos.CuentasXPagarVer));
        // Having the payable grant does not imply the receivable one.
        Assert.False(usuario.TienePermiso(sec, ClavesPermisos.CuentasXCobrarVer));
    }
}
