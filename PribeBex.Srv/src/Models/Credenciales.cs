/*
 * Groups a Gmail address, Google OpenID credentials and a demo flag. TieneGmail is false for blank
 * addresses.
 */
namespace PribeBex.Srv.Models;

public class Credenciales
{
	public string Gmail { get; set; } = null!;
	public CredencialApi GoogleOpenId { get; set; } = null!;
	public bool EsDemo { get; set; } = false;

	public bool TieneGmail => !string.IsNullOrWhiteSpace(Gmail);
}
