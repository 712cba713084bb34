/*
 * Records one inventory check: its date, who ran it, the reason, the type, company, deposit and
 * site codes, and totals that compare the physical count with recorded stock by quantity and by
 * cost. Its lines are ChequeoInventarioRenglones rows that point back through IdChequeo, and
 * MovimientoInventarioA rows also hang off it.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class ChequeoInventario
{
    public int IdChequeo { get; set; }

    public DateTime? Fecha { get; set; }

    public string? RealizadoPor { get; set; }

    public string? Motivo { get; set; }

    public byte? ChequeoRealizado { get; set; }

    /// <summary>
    /// The totals are nullable, so a check with no totals set reads null rather than zero.
    /// Quantities here are int, while the line quantities are decimal.
    /// </summary>
    public int? TotalCantidadFisica { get; set; }

    public int? TotalCantidadInventario { get; set; }

    public decimal? TotalCostoFisico { get; set; }

    public decimal? TotalCostoInventario { get; set; }

    public int? Tipo { get; set; }

    public string? IdCompania { get; set; }

    public string? IdDeposito { get; set; }

    public byte? RenglonesArchivados { get; set; }

    public string? Optimizacion { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Inv is the bare code, and InvNavigation carries the linked Inventarios object.
    /// </summary>
    public string? Inv { get; set; }

    public string? IdSedeCompania { get; set; }

    public virtual ICollection<ChequeoInventarioRenglones> ChequeoInventarioRenglones { get; set; } = new List<ChequeoInventarioRenglones>();

    public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; } = new List<MovimientoInventarioA>();

    public virtual Inventarios? InvNavigation { get; set; }
}
