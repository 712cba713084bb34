/*
 * An adjustment reason type shared by goods receipts, goods issues and MovimientoInventarioA rows,
 * which reach it through their own collections here.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TiposMotivosAjuste
{
    public int IdTipo { get; set; }

    public string Descripcion { get; set; }

    public virtual ICollection<EgresoMercancia> EgresoMercancia { get; set; } = new List<EgresoMercancia>();

    public virtual ICollection<IngresoMercancia> IngresoMercancia { get; set; } = new List<IngresoMercancia>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();
}
