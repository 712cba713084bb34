/*
 * Customer input validated with data annotations, with messages taken from the Texto resource
 * class; Descripcion, Rif, Telefono and Direccion are required and may not be empty, while Email,
 * WhatsApp and PersonaContacto are optional.
 */
using System.ComponentModel.DataAnnotations;
using PribeBex.Dto.Mivonex.Res;

namespace PribeBex.Dto.Mivonex.Models.Ventas;

public class ClienteInputModel
{

    [Required(AllowEmptyStrings = false, ErrorMessageResourceName = "ValidacionRequeridoMensajeEstandar", ErrorMessageResourceType = typeof(Texto))]
    [MaxLength(125)]
    public string Descripcion { get; set; }

    [Required(AllowEmptyStrings = false, ErrorMessageResourceName = "ValidacionRequeridoMensajeEstandar", ErrorMessageResourceType = typeof(Texto))]
    public string Rif { get; set; }

    [EmailAddress]
    [MaxLength(100)]
    public string Email { get; set; }

    /// <summary>
    /// The pattern allows an optional plus and parentheses, a three- or four-digit group, then
    /// three digits and four to six digits, each optionally split by hyphen, space or dot; e.g.
    /// (212) 555-1234 matches.
    /// </summary>
    [Required(AllowEmptyStrings = false, ErrorMessageResourceName = "ValidacionRequeridoMensajeEstandar", ErrorMessageResourceType = typeof(Texto))]
    [RegularExpression(@"^[\+]?[(]?[0-9]?[0-9]{3}[)]?[-\s\.]?[0-9]{3}[-\s\.]?[0-9]{4,6}$", ErrorMessageResourceName = "ValidacionRegexNumeroTelefonoError", ErrorMessageResourceType = typeof(Texto))]
    public string Telefono { get; set; }

    /// <summary>
    /// Same pattern as Telefono, but with no Required attribute null or empty passes.
    /// </summary>
    [RegularExpression(@"^[\+]?[(]?[0-9]?[0-9]{3}[)]?[-\s\.]?[0-9]{3}[-\s\.]?[0-9]{4,6}$", ErrorMessageResourceName = "ValidacionRegexWhatsAppError", ErrorMessageResourceType = typeof(Texto))]
    public string WhatsApp { get; set; }

    [MaxLength(100)]
    public string PersonaContacto { get; set; }

    [Required(AllowEmptyStrings = false, ErrorMessageResourceName = "ValidacionRequeridoMensajeEstandar", ErrorMessageResourceType = typeof(Texto))]
    [MaxLength(255)]
    public string Direccion { get; set; }
}
