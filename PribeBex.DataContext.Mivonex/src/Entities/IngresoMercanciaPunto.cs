/*
 * Records a point-level entry tied to an IngresoMercancia through IdIngresoNavigation. Apart from
 * the DbPunto Guid, every descriptive value is nullable and may be absent.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class IngresoMercanciaPunto
{
    public int IdIngreso { get; set; }

    public int IdIngresoPunto { get; set; }

    public Guid DbPunto { get; set; }

    public string? Documento { get; set; }

    public string? NumeroControl { get; set; }

    public DateTime? Fecha { get; set; }

    public int? Piezas { get; set; }

    public decimal? TotalGeneral { get; set; }

    public virtual IngresoMercancia IdIngresoNavigation { get; set; } = null!;
}
