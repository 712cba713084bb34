using System.ComponentModel.DataAnnotations;
using PribeBex.Base.Utils;
using PribeBex.Srv.Models.Alert;
using PribeBex.Srv.Models.Paginas.Usuarios;

namespace Backend.Tests.Base;

/// <summary>
/// J39 (modelos de 007 sin uso): validación con los textos de Res/*.resx, id cifrado y alertas.
/// </summary>
public class UsuariosSrvTests
{
    [Fact]
    public void Validacion_usa_los_textos_en_espanol_de_los_recursos()
    {
        var usuario = new UsuarioInputModel { Email = "no-es-correo", Nombre = "ANA maría", Apellido = null, Password = "123", ConfirmPassword = "456" };
        var errores = new List<ValidationResult>();

        Assert.False(Validator.TryValidateObject(usuario, new ValidationContext(usuario), errores, validateAllProperties: true));

        Assert.Equal("Ana maría", usuario.Nombre);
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
        Assert.Equal(id, new UsuarioTokenModel { UserId = Encriptor.Encrypt(id) }.UserIdDec());

        var alertas = new MensajesAlert();
        alertas.AgregarMensajeInfo(" ");
        alertas.AgregarMensajeError("Falló: clave corta", "Usuario {0}", "ana");
        var mensaje = Assert.Single(alertas);
        Assert.Equal((TipoMensajeAlert.Error, "Usuario ana", "Falló: clave corta"), (mensaje.Tipo, mensaje.Titulo, mensaje.Mensaje));
    }
}
