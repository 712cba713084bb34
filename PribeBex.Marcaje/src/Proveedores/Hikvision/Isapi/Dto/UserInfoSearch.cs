/*
 * Page of users from a user search, with its search counters.
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class UserInfoSearch : SearchResults
{
    public List<UserInfo>? UserInfo { get; set; }
}
