/*
 * Assigns a staff member to one company branch, with an assigned number, service, sales and
 * transport states, commission tables and route. Both navigations are required but hold null until
 * set.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesSecurity;

public partial class PersonalCompaniaSede
{
    public string IdPersonal { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    /// <summary>
    /// A plain int, so it starts at 0 on a new object.
    /// </summary>
    public int NumeroAsignado { get; set; }

    public DateTime Creado { get; set; }

    public int EstadoServicio { get; set; }

    public string? TablaComisionServicio { get; set; }

    public int EstadoVenta { get; set; }

    public string? TablaComisionVenta { get; set; }

    public string? RutaAsignada { get; set; }

    public int EstadoTransportista { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;

    public virtual Personal IdPersonalNavigation { get; set; } = null!;
}
