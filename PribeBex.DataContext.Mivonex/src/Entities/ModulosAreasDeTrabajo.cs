using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Areas de trabajo dentro de los modulos del administrativo.   Actualmente solo se usa el área de trabajo 1 Por defecto
/// </summary>
public partial class ModulosAreasDeTrabajo
{
    /// <summary>
    /// ID del modulo.   Por ejemplo: 01
    /// </summary>
    public string IdModulo { get; set; } = null!;

    /// <summary>
    /// Area de trabajo.   Por ejemplo: 1
    /// </summary>
    public int IdArea { get; set; }

    /// <summary>
    /// Optional title; the area is keyed by module plus area number, so area 1 can exist once per
    /// module.
    /// </summary>
    public string? Titulo { get; set; }

    public virtual Modulos IdModuloNavigation { get; set; } = null!;

    /// <summary>
    /// Group assignments reach a module only through this area.
    /// </summary>
    public virtual ICollection<GruposAreaDeTrabajo> GruposAreaDeTrabajo { get; set; } = new List<GruposAreaDeTrabajo>();
}
