/*
 * One commission entry for a staff member: date, type, base amount, commission amount, document
 * and the optional calculation batch it came from.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Comisiones
{
    public int IdComision { get; set; }

    public string IdPersonal { get; set; } = null!;

    public DateTime? Fecha { get; set; }

    public int? TipoComision { get; set; }

    public decimal? MontoBase { get; set; }

    /// <summary>
    /// The base and commission amounts are both stored; this class does not derive one from the
    /// other.
    /// </summary>
    public decimal? Comision { get; set; }

    public int? Documento { get; set; }

    public int? IdCalculoComision { get; set; }

    public virtual CalculosComisiones? IdCalculoComisionNavigation { get; set; }
}
