/*
 * User capabilities response: status fields plus user field limits and functions.
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class RespuestaCapUserInfo : RespuestaStatus
{
    public CapUserInfo? UserInfo { get; set; }
}
