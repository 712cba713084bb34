/*
 * Pairs a client identifier with its secret. Both are null when unset.
 */
namespace PribeBex.Srv.Models;

public class CredencialApi
{
	public string Client { get; set; }
	public string Secret { get; set; }
}
