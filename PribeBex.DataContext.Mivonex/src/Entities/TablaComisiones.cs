/*
 * Holds one commission table, keyed by a string identifier, with four byte switches and six
 * collections of related rows. Every collection starts as an empty list, so rows can be added
 * before anything is loaded. With nullable checks disabled, the strings carry no null annotations.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaComisiones
{
    public string IdTablaComision { get; set; }

    public string Descripcion { get; set; }

    public byte AplicaComisionPorRangoVentas { get; set; }

    public byte AplicaComisionPorUtilidadVentas { get; set; }

    public byte AplicaComisionPorRangoCobranzas { get; set; }

    public byte AplicaRebajaComisionPorDiasCobranza { get; set; }

    /// <summary>
    /// Staff rows reference this table through two separate relations, one for service and one for
    /// sale, so each relation has its own inverse collection of the same type here.
    /// </summary>
    public virtual ICollection<PersonalCompaniaSede> PersonalCompaniaSedeTablaComisionServicioNavigation { get; set; } = new List<PersonalCompaniaSede>();

    public virtual ICollection<PersonalCompaniaSede> PersonalCompaniaSedeTablaComisionVentaNavigation { get; set; } = new List<PersonalCompaniaSede>();

    public virtual ICollection<TablaComisionesDepartamentos> TablaComisionesDepartamentos { get; set; } = new List<TablaComisionesDepartamentos>();

    public virtual ICollection<TablaComisionesPagos> TablaComisionesPagos { get; set; } = new List<TablaComisionesPagos>();

    public virtual ICollection<TablaComisionesPrecios> TablaComisionesPrecios { get; set; } = new List<TablaComisionesPrecios>();

    public virtual ICollection<TablaComisionesRangos> TablaComisionesRangos { get; set; } = new List<TablaComisionesRangos>();
}
