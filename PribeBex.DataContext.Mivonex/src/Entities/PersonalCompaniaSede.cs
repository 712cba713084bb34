/*
 * Assigns a staff member to a company site, with an assigned number and a creation date. It holds
 * per-site commission switches for services, sales and transport sales, along with the commission
 * tables and sales route chosen for them. The day-range collection lists the collection-commission
 * values set for this assignment.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PersonalCompaniaSede
{
    public string IdPersonal { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public int NumeroAsignado { get; set; }

    public DateTime Creado { get; set; }

    /// <summary>
    /// 0: Desactivado
    /// 1:Activado
    /// 
    /// Comisiones por Servicio
    /// </summary>
    public int EstadoServicio { get; set; }

    /// <summary>
    /// The table reference is nullable, so an assignment with EstadoServicio at 1 can still lack a
    /// table; TablaComisionVenta works the same way for sales.
    /// </summary>
    public string? TablaComisionServicio { get; set; }

    /// <summary>
    /// 0: Desactivado
    /// 1:Activado
    /// 
    /// Comisiones por Venta
    /// </summary>
    public int EstadoVenta { get; set; }

    public string? TablaComisionVenta { get; set; }

    public string? RutaAsignada { get; set; }

    /// <summary>
    /// 0: Desactivado
    /// 1:Activado
    /// 
    /// Comisiones por Venta Transportista
    /// </summary>
    public int EstadoTransportista { get; set; }

    public virtual ICollection<PersonalCompaniaSedeComisionesCobranzasDias> PersonalCompaniaSedeComisionesCobranzasDias { get; set; } = new List<PersonalCompaniaSedeComisionesCobranzasDias>();

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;

    public virtual Personal IdPersonalNavigation { get; set; } = null!;

    public virtual RutasVenta? RutaAsignadaNavigation { get; set; }

    public virtual TablaComisiones? TablaComisionServicioNavigation { get; set; }

    public virtual TablaComisiones? TablaComisionVentaNavigation { get; set; }
}
