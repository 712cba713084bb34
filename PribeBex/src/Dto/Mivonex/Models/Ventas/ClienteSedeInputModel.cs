/*
 * Customer-site input validated with the same Texto resource messages; Descripcion,
 * PersonaContacto, Direccion and Referencia are required, with lengths capped at 25, 125, 255 and
 * 255.
 */
using System.ComponentModel.DataAnnotations;
using PribeBex.Dto.Mivonex.Res;

namespace PribeBex.Dto.Mivonex.Models.Ventas;

public class ClienteSedeInputModel
{

    [Required(AllowEmptyStrings = false, ErrorMessageResourceName = "ValidacionRequeridoMensajeEstandar", ErrorMessageResourceType = typeof(Texto))]
    [MaxLength(25)]
    public string Descripcion { get; set; }

    [Required(AllowEmptyStrings = false, ErrorMessageResourceName = "ValidacionRequeridoMensajeEstandar", ErrorMessageResourceType = typeof(Texto))]
    [MaxLength(125)]
    public string PersonaContacto { get; set; }

    /// <summary>
    /// Optional here, unlike in ClienteInputModel, and reuses the same phone pattern, so null or
    /// empty passes.
    /// </summary>
    [RegularExpression(@"^[\+]?[(]?[0-9]?[0-9]{3}[)]?[-\s\.]?[0-9]{3}[-\s\.]?[0-9]{4,6}$", ErrorMessageResourceName = "ValidacionRegexNumeroTelefonoError", ErrorMessageResourceType = typeof(Texto))]
    public string Telefono { get; set; }

    [Required(AllowEmptyStrings = false, ErrorMessageResourceName = "ValidacionRequeridoMensajeEstandar", ErrorMessageResourceType = typeof(Texto))]
    [MaxLength(255)]
    public string Direccion { get; set; }

    [Required(AllowEmptyStrings = false, ErrorMessageResourceName = "ValidacionRequeridoMensajeEstandar", ErrorMessageResourceType = typeof(Texto))]
    [MaxLength(255)]
    public string Referencia { get; set; }
}
