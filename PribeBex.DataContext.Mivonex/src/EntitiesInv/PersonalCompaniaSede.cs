using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

/// <summary>
/// Assigns a staff member to a company branch, carrying separate state for service, sales and
/// carrier roles.
/// </summary>
public class PersonalCompaniaSede
{
    public string IdPersonal { get; set; }

    /// <summary>
    /// Corresponde al establecimiento de fiscal de Venezuela
    /// </summary>
    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    /// <summary>
    /// Staff number within this company and branch, separate from Personal.Numero.
    /// </summary>
    public int NumeroAsignado { get; set; }

    public DateTime Creado { get; set; }

    public int EstadoServicio { get; set; }

    /// <summary>
    /// Nombre de la tabla de comisión a ser usada cuando no sea terminada la venta directa y vaya por la OS; es null no
    /// tiene
    /// </summary>
    public string TablaComisionServicio { get; set; }

    public int EstadoVenta { get; set; }

    /// <summary>
    /// Nombre de la tabla de comisión a ser usada cuando sea terminada la venta ahí directamente
    /// </summary>
    public string TablaComisionVenta { get; set; }

    /// <summary>
    /// Route used by the carrier role (EstadoTransportista).
    /// </summary>
    public string RutaAsignada { get; set; }

    public int EstadoTransportista { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }

    public virtual Personal IdPersonalNavigation { get; set; }
}
