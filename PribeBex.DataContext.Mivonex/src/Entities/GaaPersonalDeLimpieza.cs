/*
 * Maps a cleaning staff code to its supplier and lists the stays whose LimpiezaAcargoDe points to
 * it.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaPersonalDeLimpieza
{
    public string IdPersonalLimpieza { get; set; }

    public string IdProveedor { get; set; }

    public virtual Proveedores IdProveedorNavigation { get; set; }

    public virtual ICollection<GaaEstadias> GaaEstadias { get; set; } = new List<GaaEstadias>();
}
