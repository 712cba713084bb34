/*
 * A named color with separate R, G and B components, an int Web value and a system flag. It is
 * referenced by odontogram states (as border and as fill) and by items.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class Colores
{
    public string IdColor { get; set; } = null!;

    public string? Descripcion { get; set; }

    /// <summary>
    /// Each component is a byte, so the range is 0–255; for example, R=255, G=0, B=0 is pure red.
    /// </summary>
    public byte R { get; set; }

    public byte G { get; set; }

    public byte B { get; set; }

    public int Web { get; set; }

    public byte Sistema { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Separate from R, G and B, which default to 0. A color with all components at 0 cannot be
    /// told apart from black without this flag.
    /// </summary>
    public bool TieneInfoRgb { get; set; }

    /// <summary>
    /// Two collections of the same type: odontogram states using this color as border versus as
    /// fill.
    /// </summary>
    public virtual ICollection<ErnOdontogramaEstado> ErnOdontogramaEstadoBordeNavigation { get; set; } = new List<ErnOdontogramaEstado>();

    public virtual ICollection<ErnOdontogramaEstado> ErnOdontogramaEstadoColorNavigation { get; set; } = new List<ErnOdontogramaEstado>();

    public virtual ICollection<Items> Items { get; set; } = new List<Items>();
}
