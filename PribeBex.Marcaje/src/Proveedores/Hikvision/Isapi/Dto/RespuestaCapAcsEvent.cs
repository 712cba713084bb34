/*
 * Event capabilities response: status fields plus the search condition limits.
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class RespuestaCapAcsEvent : RespuestaStatus
{
    public CapAcsEvent? AcsEvent { get; set; }
}
