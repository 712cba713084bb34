/*
 * A loyalty reminder logged against a client, with optional company and site ids, note text, who
 * made it and when.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ClientesRecordatorioFidelizacion
{
    public int IdRecordatorio { get; set; }

    public string IdCliente { get; set; } = null!;

    public string? IdCompania { get; set; }

    public string? IdSedeCompania { get; set; }

    public string? Recordatorio { get; set; }

    public string? Notas { get; set; }

    public string RealizadoPor { get; set; } = null!;

    public DateTime Fecha { get; set; }

    /// <summary>
    /// Nullable, like IdCompania and IdSedeCompania, so a reminder may exist with no company site
    /// attached.
    /// </summary>
    public virtual CompaniasSede? CompaniasSede { get; set; }

    /// <summary>
    /// Required client reference; it is null until assigned or loaded.
    /// </summary>
    public virtual Clientes IdClienteNavigation { get; set; } = null!;
}
