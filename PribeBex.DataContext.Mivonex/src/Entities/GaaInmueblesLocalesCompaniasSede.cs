/*
 * Ties a location to a company site through four string codes. It gathers the account lines billed
 * under that combination.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaInmueblesLocalesCompaniasSede
{
    public string IdInmueble { get; set; }

    public string IdLocal { get; set; }

    public string IdCompania { get; set; }

    public string IdSedeCompania { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; }

    public virtual GaaInmueblesLocales GaaInmueblesLocales { get; set; }

    /// <summary>
    /// Starts empty, so it is never null on a new instance.
    /// </summary>
    public virtual ICollection<GaaEstadiasCuentas> GaaEstadiasCuentas { get; set; } = new List<GaaEstadiasCuentas>();
}
