/*
 * Logs one status a dispatch guide passed through: the guide and status ids, when and by whom it
 * was set, and optional remarks. It holds references to both objects.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class GuiasDespachoStatusHistorial
{
    public int IdGuiasDespachoStatusHistorial { get; set; }

    public int IdGuia { get; set; }

    public int IdStatus { get; set; }

    public DateTime FechaStatus { get; set; }

    public string? ObservacionesStatus { get; set; }

    public string StatusPor { get; set; } = null!;

    public virtual GuiasDespacho IdGuiaNavigation { get; set; } = null!;

    public virtual GuiasDespachoStatus IdStatusNavigation { get; set; } = null!;
}
