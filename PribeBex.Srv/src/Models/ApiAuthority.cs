/*
 * Holds one authority string that starts null until it is bound.
 */
namespace PribeBex.Srv.Models;

public class ApiAuthority
{
	public string Authority { get; set; } = null!;
}
