/*
 * Event capabilities response whose body has no fields that are read.
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class RespuestaCapEvents : RespuestaStatus
{
    public CapEvents? EventInfo { get; set; }
}
