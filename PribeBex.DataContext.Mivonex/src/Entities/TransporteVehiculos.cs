/*
 * A vehicle identified by plate and country, whose Tipo string resolves through TipoNavigation to
 * TiposTransporteVehiculos. Goods receipts and issues reference the vehicle through the two
 * collections.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TransporteVehiculos
{
    public string IdPlaca { get; set; }

    public string IdPais { get; set; }

    public string Tipo { get; set; }

    public DateTime Creado { get; set; }

    public string CreadoPor { get; set; }

    public virtual ICollection<EgresoMercancia> EgresoMercancia { get; set; } = new List<EgresoMercancia>();

    public virtual ICollection<IngresoMercancia> IngresoMercancia { get; set; } = new List<IngresoMercancia>();

    public virtual DireccionesPaises IdPaisNavigation { get; set; }

    public virtual TiposTransporteVehiculos TipoNavigation { get; set; }
}
