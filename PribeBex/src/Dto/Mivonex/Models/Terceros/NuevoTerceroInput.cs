/*
 * Input for registering a new third party, checked through data annotations; every field is marked
 * required and three also carry format patterns.
 */
using System.ComponentModel.DataAnnotations;

namespace PribeBex.Dto.Mivonex.Models.Terceros;
public class NuevoTerceroInput
{
	[Required(ErrorMessage = "Debe incluir un serial")]
	public string Serial { get; set; }
	[Required(ErrorMessage = "Introduzca al menos un apellido")]
	public string Apellidos { get; set; }
	[Required(ErrorMessage = "Introduzca al menos un nombre")]
	public string Nombre { get; set; }
	[Required]
	public DateTime FechaNac { get; set; }
	/// <summary>
	/// The pattern accepts V, v, E or e followed by zero or more digits, so a bare V matches;
	/// V12345678 passes too.
	/// </summary>
	[Required(ErrorMessage = "Debe incluir su numero de cédula")]
	[RegularExpression("^(V|v|E|e)[0-9]*$", ErrorMessage = "La cédula debe comenzar por V o E y luego números solamente")]
	public string Cedula { get; set; }
	/// <summary>
	/// Accepts 04, one of six two-digit codes, a hyphen and seven digits, e.g. 0414-1234567.
	/// </summary>
	[Required(ErrorMessage = "Se requiere su numero de teléfono")]
	[RegularExpression("^(04)(12|14|16|22|24|26)-[0-9]{7}$", ErrorMessage = "Introduzca numero de teléfono válido (04XX-XXXXXXX)")]
	public string NumeroTelefono { get; set; }
	/// <summary>
	/// Exactly 20 digits with no separators.
	/// </summary>
	[Required(ErrorMessage = "Se requiere su número de cuenta")]
	[RegularExpression("^[0-9]{20}$", ErrorMessage = "Introduzca el número de cuenta completo (20 dígitos)")]
	public string NumeroCuenta { get; set; }
	[Required]
	public string Banco { get; set; }
}
