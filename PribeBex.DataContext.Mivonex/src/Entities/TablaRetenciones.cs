/*
 * Header for a withholding, keyed by a string IdRetencion and tied to a country by IdPais, with an
 * Activo byte. Its detail rows are in TablaRetencionesDetalle, and account payment details also
 * reference it.
 */
#nullable disable
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class TablaRetenciones
{
    public string IdRetencion { get; set; }

    public string Descripcion { get; set; }

    public string Comentarios { get; set; }

    public byte Activo { get; set; }

    /// <summary>
    /// Both article fields are nullable ints, so a row can carry neither of them.
    /// </summary>
    public int? ArticuloLey { get; set; }

    public int? NumeralArticuloLey { get; set; }

    public string IdPais { get; set; }

    public virtual ICollection<PagosCuentaDetalle> PagosCuentaDetalle { get; set; } = new List<PagosCuentaDetalle>();

    public virtual ICollection<TablaRetencionesDetalle> TablaRetencionesDetalle { get; set; } = new List<TablaRetencionesDetalle>();
}
