namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

/// <summary>
/// Capability wrapper for the general event endpoint.
/// </summary>
public class CapEvents
{
}
