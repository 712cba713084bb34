using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Modulos donde se asignaran las diferentes opciones de los módulos del administrativo (Solo Administrativo PC)
/// </summary>
public partial class Modulos
{
    /// <summary>
    /// El identificador del módulo.  Por ejemplo: 01
    /// </summary>
    public string IdModulo { get; set; } = null!;

    /// <summary>
    /// Required title; the module identifier above is a short code such as 01.
    /// </summary>
    public string Titulo { get; set; } = null!;

    public string? Descripcion { get; set; }

    /// <summary>
    /// Work areas hang off the module by IdModulo, so a module's code cannot change without its
    /// areas.
    /// </summary>
    public virtual ICollection<ModulosAreasDeTrabajo> ModulosAreasDeTrabajo { get; set; } = new List<ModulosAreasDeTrabajo>();
}
