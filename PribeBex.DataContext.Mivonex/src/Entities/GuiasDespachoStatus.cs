/*
 * Defines a dispatch guide status with a description and five flags. It lists the guides that
 * carry this status and the history rows that used it.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public class GuiasDespachoStatus
{
    public int IdStatus { get; set; }

    public string Descripcion { get; set; } = null!;

    /// <summary>
    /// The five flags are independent bools, and nothing here stops more than one of them being
    /// true.
    /// </summary>
    public bool Iniciado { get; set; }

    public bool EsCancelacion { get; set; }

    public bool EsPausa { get; set; }

    public bool CompletadoParcial { get; set; }

    public bool CompletadoTotal { get; set; }

    public virtual ICollection<GuiasDespacho> GuiasDespacho { get; set; } = new List<GuiasDespacho>();

    public virtual ICollection<GuiasDespachoStatusHistorial> GuiasDespachoStatusHistorial { get; set; } = new List<GuiasDespachoStatusHistorial>();
}
