/*
 * Carries the data for a list page: search parameters, the rows shown and the item being edited.
 * ListadoUsuariosModel fixes the rows to UsuariosRenglon and the edited item to UsuarioInputModel.
 */
using System.Collections.Generic;
using System.Text;

namespace PribeBex.Srv.Models.Paginas.Usuarios;

public class UsuariosRenglon
{
    public string? UserName { get; set; }
    public string? NombreCompleto { get; set; }
    public bool EmailVerificado { get; set; }
    public List<string>? Roles { get; set; }

    /// <summary>
    /// Writes each role followed by a space, so ["admin", "cliente"] gives "admin cliente " with a
    /// trailing space. A null Roles gives an empty string.
    /// </summary>
    public string ListadoRoles()
    {
        StringBuilder sb = new();
        Roles?.ForEach(r => sb.Append($"{r} "));
        return sb.ToString();
    }
}

public class ListadoModel<TRenglon, TInput>
{
    private ParametrosBusquedaListado? _parametrosBusquedaListado;
    public ParametrosBusquedaListado ParametrosBusquedaListado
    {
        // Created on first read, so callers never get null.
        get => _parametrosBusquedaListado ??= new ParametrosBusquedaListado();
        set => _parametrosBusquedaListado = value;
    }
    public List<TRenglon>? Elementos { get; set; }
    public TInput ElementoSeleccionado { get; set; }

}

public class ListadoUsuariosModel : ListadoModel<UsuariosRenglon, UsuarioInputModel>
{
    public bool EnvioEmailDisponible { get; set; } // Servicio De Email
}
