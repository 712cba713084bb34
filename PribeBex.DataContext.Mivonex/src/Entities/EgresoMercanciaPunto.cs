/*
 * One point-level record of an EgresoMercancia, with a Guid DbPunto, document and control numbers,
 * an optional date, piece count and total. The reference to its EgresoMercancia starts null via
 * null!.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class EgresoMercanciaPunto
{
    public int IdEgreso { get; set; }
    public int IdEgresoPunto { get; set; }
    public Guid DbPunto { get; set; }
    public string Documento { get; set; } = null!;
    public string NumeroControl { get; set; } = null!;
    public DateTime? Fecha { get; set; }
    public int? Piezas { get; set; }
    public decimal? TotalGeneral { get; set; }
    public virtual EgresoMercancia IdEgresoNavigation { get; set; } = null!;
}
