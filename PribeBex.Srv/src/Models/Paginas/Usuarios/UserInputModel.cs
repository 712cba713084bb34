/*
 * Holds the form data for creating and editing users. NuevoUsuarioInputModel collects email, names
 * and role checkboxes, and turns them into role names through Roles() and into claims through
 * Claims(). UsuarioInputModel adds password fields and a constructor that loads an existing user.
 * That constructor reads the names back from the given_name and family_name claims, and the role
 * flags from the same role strings Roles() emits. The string constants in both places have to stay
 * in step.
 */
using PribeBex.Base.Interfaces;
using PribeBex.Base.Utils.Texto;
using PribeBex.Srv.Models.Identity;
using PribeBex.Srv.Res;
using Microsoft.AspNetCore.Identity;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Security.Claims;

namespace PribeBex.Srv.Models.Paginas.Usuarios;

public class NuevoUsuarioInputModel
{
    /// <summary>
    /// For a new user, Cliente and Usuario start checked and the other role flags start false.
    /// </summary>
    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoRolCliente))]
    public bool RolCliente { get; set; } = true;

    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoRolUsuario))]
    public bool RolUsuario { get; set; } = true;
    public NuevoUsuarioInputModel()
    { }

    /// <summary>
    /// True only when both names hold non-whitespace text.
    /// </summary>
    public bool TieneDatosPersonales => !string.IsNullOrWhiteSpace(Nombre) && !string.IsNullOrWhiteSpace(Apellido);

    private string? _nombre;
    private string? _apellido;
    [Required(ErrorMessageResourceType = typeof(ValidacionModelos), ErrorMessageResourceName = nameof(ValidacionModelos.RequiredEmail))]
    [EmailAddress(ErrorMessageResourceType = typeof(ValidacionModelos), ErrorMessageResourceName = nameof(ValidacionModelos.InvalidEmail))]
    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoEmailLabel), Prompt = nameof(Texto.CampoEmailPrompt))]
    public string Email { get; set; }

    /// <summary>
    /// The setter stores the value after passing it through MayusculaInicial, so reads may differ
    /// from what was assigned.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(ValidacionModelos), ErrorMessageResourceName = nameof(ValidacionModelos.Required))]
    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoNombreLabel))]
    public string Nombre { get => _nombre; set => _nombre = value.MayusculaInicial(); }

    [Required(ErrorMessageResourceType = typeof(ValidacionModelos), ErrorMessageResourceName = nameof(ValidacionModelos.Required))]
    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoApellidoLabel))]
    public string Apellido { get => _apellido; set => _apellido = value.MayusculaInicial(); }

    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoRolDistribuidor))]
    public bool RolDistribuidor { get; set; }

    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoRolTecnico))]
    public bool RolTecnico { get; set; }

    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoRolAdmin))]
    public bool RolAdmin { get; set; }

    public string? EmailConfirmationToken { get; set; }

    /// <summary>
    /// Adds one fixed role name for each checked flag, in a fixed order. It never returns null:
    /// with no flags set, the list is empty.
    /// </summary>
    public List<string>? Roles()
    {
        List<string> l = new();
        if (RolAdmin) l.Add("admin");
        if (RolCliente) l.Add("cliente");
        if (RolDistribuidor) l.Add("dist");
        if (RolTecnico) l.Add("tecnico");
        if (RolUsuario) l.Add("usuario");
        return l;
    }

    /// <summary>
    /// The list always starts with email_verified set to "true", typed as an XML Schema boolean.
    /// "name" is Nombre and Apellido joined by a space and trimmed, so with only Nombre set it
    /// equals Nombre. The email is lowercased invariantly.
    /// </summary>
    public List<Claim>? Claims()
    {
        List<Claim> l = new()
        {
            new Claim("email_verified", "true", "http://www.w3.org/2001/XMLSchema#boolean")
        };

        if (!string.IsNullOrWhiteSpace(Nombre)) l.Add(new Claim("given_name", Nombre));
        if (!string.IsNullOrWhiteSpace(Apellido)) l.Add(new Claim("family_name", Apellido));
        if (!string.IsNullOrWhiteSpace(Nombre) || !string.IsNullOrWhiteSpace(Apellido)) l.Add(new Claim("name", (Nombre + " " + Apellido).Trim()));
        if (!string.IsNullOrWhiteSpace(Email)) l.Add(new Claim("email", Email.ToLowerInvariant()));

        return l;
    }
}

public class UsuarioInputModel : NuevoUsuarioInputModel, IConsumeBaseDeDatos
{
    public UsuarioInputModel() { }

    /// <summary>
    /// Finds the user by name and blocks on each async UserManager call through Result. When no
    /// user is found, CargadoOk stays false and RolCliente and RolUsuario keep their true defaults,
    /// so callers should check CargadoOk.
    /// </summary>
    public UsuarioInputModel(string userName, UserManager<ApplicationUser> userManager)
    {
        ApplicationUser user = userManager.FindByNameAsync(userName).Result;
        if (user != null)
        {
            CargadoOk = true;
            // Email is filled from UserName, not from the user's Email property.
            Email = user.UserName;
            UsuarioTienePassword = userManager.HasPasswordAsync(user).Result;

            List<Claim>? usuarioClaims = userManager.GetClaimsAsync(user).Result?.ToList();
            List<string>? rolesNombres = userManager.GetRolesAsync(user).Result?.ToList();

            // Names come back through their setters, so MayusculaInicial is applied again.
            Apellido = usuarioClaims?.FirstOrDefault(c => c.Type == "family_name")?.Value;
            Nombre = usuarioClaims?.FirstOrDefault(c => c.Type == "given_name")?.Value;

            // Each flag is set by an exact, case-sensitive match against the strings Roles()
            // emits. Loading a user and then calling Roles() therefore gives back the user's roles
            // among these five.
            RolAdmin = rolesNombres?.Any(r => r == "admin") ?? false;
            RolCliente = rolesNombres?.Any(r => r == "cliente") ?? false;
            RolTecnico = rolesNombres?.Any(r => r == "tecnico") ?? false;
            RolUsuario = rolesNombres?.Any(r => r == "usuario") ?? false;
            RolDistribuidor = rolesNombres?.Any(r => r == "dist") ?? false;
        }
    }

    /// <summary>
    /// Required, 6 to 100 characters long, and ConfirmPassword must equal it.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(ValidacionModelos), ErrorMessageResourceName = nameof(ValidacionModelos.RequiredPassword))]
    [DataType(DataType.Password)]
    [StringLength(100, ErrorMessageResourceType = typeof(ValidacionModelos), ErrorMessageResourceName = nameof(ValidacionModelos.LengthTextF), MinimumLength = 6)]
    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoContrasenaLabel))]
    public string Password { get; set; }

    [DataType(DataType.Password)]
    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoRepetirContrasenaLabel))]
    [Compare(nameof(Password), ErrorMessageResourceType = typeof(ValidacionModelos), ErrorMessageResourceName = nameof(ValidacionModelos.PasswordMismatch))]
    public string ConfirmPassword { get; set; }

    /// <summary>
    /// Set to true only by the loading constructor, when the user was found.
    /// </summary>
    public bool CargadoOk { get; set; }
    public bool UsuarioTienePassword { get; set; }
    public string? PasswordResetToken { get; set; }
}
