/*
 * Declares one read-only boolean flag for implementations to expose.
 */
namespace TorraNex.Client.Helpers;

public interface IAppState
{
    bool TieneOrganizacion { get; }
}
