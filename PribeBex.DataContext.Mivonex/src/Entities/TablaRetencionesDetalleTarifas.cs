/*
 * A rate schedule identified only by IdTarifa. It groups its bracket rows and is shared by any
 * withholding details whose IdTarifa matches.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaRetencionesDetalleTarifas
{
    public string IdTarifa { get; set; }

    public virtual ICollection<TablaRetencionesDetalle> TablaRetencionesDetalle { get; set; } = new List<TablaRetencionesDetalle>();

    public virtual ICollection<TablaRetencionesDetalleTarifasDetalle> TablaRetencionesDetalleTarifasDetalle { get; set; } = new List<TablaRetencionesDetalleTarifasDetalle>();
}
