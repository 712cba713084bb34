/*
 * Enables or disables one alert type for one session, with a creation time.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PribeBex.DataContext.Mivonex.Entities;

public class SesionesImTiposAlertas
{
    public long IdSesionIm { get; set; }
    public int IdTipoAlerta { get; set; }
    public bool Activo { get; set; }
    public DateTime Creado { get; set; }

    /// <summary>
    /// Starts null until a SesionesIm object is assigned.
    /// </summary>
    public virtual SesionesIm IdSesionImNavigation { get; set; } = null!;
}
