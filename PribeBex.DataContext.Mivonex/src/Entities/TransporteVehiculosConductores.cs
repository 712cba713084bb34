/*
 * A driver identified by IdConductor and country, with a name and creation date. Goods receipts
 * and issues reference the driver, and IdPaisNavigation resolves the country.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TransporteVehiculosConductores
{
    public string IdConductor { get; set; }

    public string IdPais { get; set; }

    public string Nombre { get; set; }

    public DateTime Creado { get; set; }

    public virtual ICollection<EgresoMercancia> EgresoMercancia { get; set; } = new List<EgresoMercancia>();

    public virtual ICollection<IngresoMercancia> IngresoMercancia { get; set; } = new List<IngresoMercancia>();

    public virtual DireccionesPaises IdPaisNavigation { get; set; }
}
