/*
 * User record exchanged with the device for registration and search. Registration requests built
 * by PeticionUserInfo set only EmployeeNo and Name, so the other members keep their defaults:
 * null, or false for AddUser.
 */
using System.Text.Json.Serialization;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class UserInfo
{
    public string? EmployeeNo { get; set; }

    public bool? DeleteUser { get; set; }

    public string? Name { get; set; }

    /// <summary>
    /// Existen tres tipos.
    /// normal
    /// visitor
    /// blackList
    /// </summary>
    public string? UserType { get; set; }

    public Periodo? Valid { get; set; }

    /// <summary>
    /// "cardAndFpOrFaceOrPw",
    /// </summary>
    public string? UserVerifyMode { get; set; }

    public bool AddUser { get; set; }

    public string? DoorRight { get; set; }
    public List<DoorPlan>? RightPlan { get; set; }
}
