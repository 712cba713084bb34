/*
 * Attaches a pattern (IdPatron) to an inventory line. It stores a description, a TipoCantidad,
 * thirty-six nullable integer slots C01 to C36, and change-tracking fields. Rows are listed in the
 * line's MovimientoInventarioPatronesA collection and point back through
 * IdMovimientoInventarioNavigation.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoInventarioPatronesA
{
    public int IdMovimientoInventario { get; set; }

    public string IdPatron { get; set; } = null!;

    public int TipoCantidad { get; set; }

    public string Descripcion { get; set; } = null!;

    /// <summary>
    /// Each slot is int?, so null differs from 0 and sums propagate null. C01 = 3 with C02 = null
    /// gives C01 + C02 == null, so a total over all slots needs (slot ?? 0) on each slot if nulls
    /// are to count as zero.
    /// </summary>
    public int? C01 { get; set; }

    public int? C02 { get; set; }

    public int? C03 { get; set; }

    public int? C04 { get; set; }

    public int? C05 { get; set; }

    public int? C06 { get; set; }

    public int? C07 { get; set; }

    public int? C08 { get; set; }

    public int? C09 { get; set; }

    public int? C10 { get; set; }

    public int? C11 { get; set; }

    public int? C12 { get; set; }

    public int? C13 { get; set; }

    public int? C14 { get; set; }

    public int? C15 { get; set; }

    public int? C16 { get; set; }

    public int? C17 { get; set; }

    public int? C18 { get; set; }

    public int? C19 { get; set; }

    public int? C20 { get; set; }

    public int? C21 { get; set; }

    public int? C22 { get; set; }

    public int? C23 { get; set; }

    public int? C24 { get; set; }

    public int? C25 { get; set; }

    public int? C26 { get; set; }

    public int? C27 { get; set; }

    public int? C28 { get; set; }

    public int? C29 { get; set; }

    public int? C30 { get; set; }

    public int? C31 { get; set; }

    public int? C32 { get; set; }

    public int? C33 { get; set; }

    public int? C34 { get; set; }

    public int? C35 { get; set; }

    public int? C36 { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string ModificadoPor { get; set; } = null!;

    /// <summary>
    /// ModificadoFecha is nullable while ModificadoPor is a non-null string, so a row can name an
    /// editor without recording a date.
    /// </summary>
    public DateTime? ModificadoFecha { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; } = null!;
}
