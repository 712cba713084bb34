/*
 * Describes which user registration functions and field limits the device reports, and applies
 * those limits to outgoing user data.
 */
using PribeBex.Base.Utils.Texto;

namespace PribeBex.Marcaje.Proveedores.Hikvision.Isapi.Dto;

internal class CapUserInfo
{
    /// <summary>
    /// Funciones de soporte.
    /// setUp,search,modify,delete,record
    /// </summary>
    public FieldInfo? SupportFunction { get; set; }

    public FieldInfo? EmployeeNo { get; set; }

    public FieldInfo? Name { get; set; }

    public FieldInfo? Password { get; set; }

    public FieldInfo? UserType { get; set; }

    public FieldInfo? DoorRight { get; set; }

    public int MaxRecordNum { get; set; }

    /// <summary>
    /// Formateo el nombre del empleado si es necesario.
    /// </summary>
    /// <param name="nombre"></param>
    /// <returns></returns>
    public string? NombreFormateado(string? nombre)
    {
        // Null or whitespace names come back unchanged, as do names when Name has no @max;
        // otherwise the name goes through Left with that length and is upper-cased.
        if (!string.IsNullOrWhiteSpace(nombre))
        {
            var length = Name?.Max;
            if (length.HasValue)
            {
                return nombre.Left((int)length.Value).ToUpperInvariant();
            }
        }
        return nombre;
    }

    public bool PuedeRegistrarUsuario()
    {
        // Case-insensitive substring test on the whole @opt text, not a match against single
        // comma-separated entries.
        return SupportFunction?.Opt?.Contains("setUp", StringComparison.InvariantCultureIgnoreCase) == true;
    }
}
