/*
 * Holds one bank operation type: a string identifier, a description, a set of byte settings and
 * the MovimientoBancos entries that refer to it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OperacionBancos
{
    public string IdOperacionBanco { get; set; } = null!;

    public string? Descripcion { get; set; }

    /// <summary>
    /// Every setting below is byte? rather than byte, so null, 0 and any other value are three
    /// distinct states that code reading them has to handle.
    /// </summary>
    public byte? Entrada { get; set; }

    public byte? Sistema { get; set; }

    public byte? RequiereBeneficiario { get; set; }

    public byte? RequiereProveedor { get; set; }

    public byte? RequiereInfo { get; set; }

    public byte? RequiereDocumento { get; set; }

    public byte? HabilitarRetenciones { get; set; }

    public byte? RequiereErogacion { get; set; }

    public virtual ICollection<MovimientoBancos> MovimientoBancos { get; set; } = new List<MovimientoBancos>();
}
