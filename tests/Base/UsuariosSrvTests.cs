/*
 * Checks the user models of PribeBex.Srv. A user is created through the example's Identity host on
 * a throwaway database and read back. Its claims principal is built, and a duplicate create fails.
 * Other tests check validation messages taken from the resources, the encrypted user id and alert
 * filtering.
 */
extern alias ejemplo;

using System.ComponentModel.DataAnnotations;
using System.Security.Claims;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using PribeBex.Base.Utils;
using PribeBex.Srv.Models.Alert;
using PribeBex.Srv.Models.Identity;
using PribeBex.Srv.Models.Paginas.Usuarios;
using ejemplo::TorraNex.Ejemplo;

namespace Backend.Tests.Base;

/// <summary>
/// Modelos de PribeBex.Srv sin uso: alta y lectura con el anfitrión de Identity del ejemplo, validación con los textos de
/// Res/*.resx, id cifrado y alertas.
/// </summary>
public class UsuariosSrvTests
{
    [Fact]
    public async Task Usuario_creado_se_lee_de_vuelta_y_su_principal_lleva_cada_rol_bajo_ambos_tipos()
    {
        // The database name includes the process id, so concurrent test processes use separate
        // databases.
        await using var servicios = Identidad.Servicios(
            $"Server=localhost;Initial Catalog=mivonex_identidad_{Environment.ProcessId};User ID=postgres;Password=postgres");
        using var ambito = servicios.CreateScope();
        var db = ambito.ServiceProvider.GetRequiredService<IdentidadDbContext>();
        // The database is created here and always dropped in the finally block.
        await db.Database.EnsureCreatedAsync();
        try
        {
            var modelo = new UsuarioInputModel
            {
                Email = "ana@torranex.local", Nombre = "ana", Apellido = "ruiz", Password = "Clave.123", RolTecnico = true, RolUsuario = false,
            };
            Assert.True((await Identidad.CrearUsuario(ambito.ServiceProvider, modelo, "mivonex")).Succeeded);

            var usuarios = ambito.ServiceProvider.GetRequiredService<UserManager<ApplicationUser>>();
            var leido = new UsuarioInputModel("ana@torranex.local", usuarios);
            // Names are capitalized on the way in, and the technician role also brings the client
            // role.
            Assert.Equal((true, "Ana", "Ruiz", false, true, true, false), (leido.CargadoOk, leido.Nombre, leido.Apellido, leido.RolAdmin,
                leido.RolCliente, leido.RolTecnico, leido.RolUsuario));

            var usuario = (await usuarios.FindByNameAsync("ana@torranex.local"))!;
            var principal = await ambito.ServiceProvider.GetRequiredService<IUserClaimsPrincipalFactory<ApplicationUser>>().CreateAsync(usuario);
            Assert.Equal(["cliente", "tecnico"], principal.FindAll("role").Select(c => c.Value).Order());
            // Roles appear under both claim types; Distinct removes repeats under ClaimTypes.Role.
            Assert.Equal(["cliente", "tecnico"], principal.FindAll(ClaimTypes.Role).Select(c => c.Value).Distinct().Order());
            Assert.Equal("Ana Ruiz", principal.FindFirst("name")?.Value);
            Assert.Equal(["mivonex"], db.ApplicationUserDatabases.Where(d => d.UserId == usuario.Id).Select(d => d.Database));

            // Creating the same email again fails and leaves a single user.
            Assert.False((await Identidad.CrearUsuario(ambito.ServiceProvider, modelo, "mivonex")).Succeeded);
            Assert.Equal(1, usuarios.Users.Count());
        }
        finally
        {
            await db.Database.EnsureDeletedAsync();
        }
    }

    [Fact]
    public void Validacion_usa_los_textos_en_espanol_de_los_recursos()
    {
        // Nombre is normalized on assignment: "ANA maría" reads back as "Ana maría".
        var usuario = new UsuarioInputModel { Email = "no-es-correo", Nombre = "ANA maría", Apellido = null, Password = "123", ConfirmPassword = "456" };
        var errores = new List<ValidationResult>();

        Assert.False(Validator.TryValidateObject(usuario, new ValidationContext(usuario), errores, validateAllProperties: true));

        Assert.Equal("Ana maría", usuario.Nombre);
        // The messages are sorted ordinally, so the order of validation does not matter; "123"
        // breaks the 6-to-100 length rule.
        Assert.Equal(
            ["El campo Apellido es obligatorio.",
             "El campo Contraseña debe tener entre 6 y 100 caracteres.",
             "El campo Correo electrónico no es un correo electrónico válido.",
             "La contraseña y su confirmación no coinciden."],
            errores.Select(e => e.ErrorMessage).Order(StringComparer.Ordinal));
    }

    [Fact]
    public void Token_descifra_el_id_y_las_alertas_ignoran_mensajes_vacios()
    {
        var id = Guid.NewGuid().ToString();
        // UserIdDec decrypts what Encrypt produced.
        Assert.Equal(id, new UsuarioTokenModel { UserId = Encriptor.Encrypt(id) }.UserIdDec());

        var alertas = new MensajesAlert();
        // A message that is only whitespace is dropped.
        alertas.AgregarMensajeInfo(" ");
        // The title format gets "ana", and the first argument becomes the message body.
        alertas.AgregarMensajeError("Falló: clave corta", "Usuario {0}", "ana");
        var mensaje = Assert.Single(alertas);
        Assert.Equal((TipoMensajeAlert.Error, "Usuario ana", "Falló: clave corta"), (mensaje.Tipo, mensaje.Titulo, mensaje.Mensaje));
    }
}
