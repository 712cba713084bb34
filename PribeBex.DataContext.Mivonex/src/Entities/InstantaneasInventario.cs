/*
 * A snapshot of one inventory, tied by Inv to Inventarios, with dates, origin, a monthly byte,
 * total pieces and detail rows. Inventarios keeps the matching InstantaneasInventario collection
 * on its side.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class InstantaneasInventario
{
    public DateTime? Fecha { get; set; }

    public DateTime? Dia { get; set; }

    public int? Origen { get; set; }

    public byte? Mensual { get; set; }

    public decimal? TotalPiezas { get; set; }

    public int Codigo { get; set; }

    public string Inv { get; set; } = null!;

    /// <summary>
    /// Indica si la instantánea fue ya archivada
    /// </summary>
    public bool Archivo { get; set; }

    /// <summary>
    /// Starts null despite its non-nullable type, because null! only silences the compiler. Inv
    /// holds the key value even while this reference is unset.
    /// </summary>
    public virtual Inventarios InvNavigation { get; set; } = null!;

    public virtual ICollection<InstantaneasInventarioDetalle> InstantaneasInventarioDetalle { get; set; } = new List<InstantaneasInventarioDetalle>();
}
