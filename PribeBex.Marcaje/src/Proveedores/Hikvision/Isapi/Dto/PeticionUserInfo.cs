/*
 * User registration request body; the three-argument constructor fills only the employee number
 * and the name, which is formatted using the device limits.
 */
namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class PeticionUserInfo
{
    public UserInfo UserInfo { get; set; }

    public PeticionUserInfo()
    {
        UserInfo = new UserInfo();
    }

    public PeticionUserInfo(string id, string nombre, CapUserInfo capUserInfo)
    {
        UserInfo = new UserInfo
        {
            EmployeeNo = id,
            Name = capUserInfo.NombreFormateado(nombre),
        };
    }
}
