/*
 * Holds the form for a password reset request: a required, validated Email whose labels and
 * messages come from resources, plus an EnviadoOk flag.
 */
using PribeBex.Srv.Res;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.Srv.Models.Paginas.Usuarios;

public class RestablecerPasswordInputModel : PaginaModel
{
    [Required(ErrorMessageResourceType = typeof(ValidacionModelos), ErrorMessageResourceName = nameof(ValidacionModelos.RequiredEmail))]
    [EmailAddress(ErrorMessageResourceType = typeof(ValidacionModelos), ErrorMessageResourceName = nameof(ValidacionModelos.InvalidEmail))]
    [Display(ResourceType = typeof(Texto), Name = nameof(Texto.CampoEmailLabel), Prompt = nameof(Texto.CampoEmailPrompt))]
    public string Email { get; set; }

    public bool EnviadoOk { get; set; }
}
