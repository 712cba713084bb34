/*
 * User search response: status fields plus the matching page of users.
 */
using System.Text.Json.Serialization;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class RespuestaUserInfoSearch : RespuestaStatus
{
    public UserInfoSearch? UserInfoSearch { get; set; }
}
