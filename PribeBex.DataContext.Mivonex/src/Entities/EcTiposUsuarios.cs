/*
 * A user type with an id, an optional description, byte Activo and Indice values, and two nullable
 * bools, RequiereCliente and RequiereVendedor.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EcTiposUsuarios
{
    public string IdTipoUsuario { get; set; } = null!;
    public string? Descripcion { get; set; }
    public byte? Activo { get; set; }
    public byte? Indice { get; set; }
    public bool? RequiereCliente { get; set; }
    public bool? RequiereVendedor { get; set; }
}
