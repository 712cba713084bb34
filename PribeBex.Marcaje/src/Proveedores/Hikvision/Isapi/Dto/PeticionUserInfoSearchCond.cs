/*
 * Request body wrapping a user search condition with its default values.
 */
using System.Text.Json.Serialization;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class PeticionUserInfoSearchCond
{
    public UserInfoSearchCond UserInfoSearchCond { get; set; } = new();
}
