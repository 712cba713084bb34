/*
 * A vehicle transport type identified by its string, with a creation stamp and the vehicles of
 * that type.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposTransporteVehiculos
{
    public string IdTipoTransporte { get; set; }

    public DateTime Creado { get; set; }

    public string CreadoPor { get; set; }

    public virtual ICollection<TransporteVehiculos> TransporteVehiculos { get; set; } = new List<TransporteVehiculos>();
}
