/*
 * Tracks one LoteTransporteSubida for a company and site through creation, closing and processing,
 * keeping a flag and timestamps for each stage.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class LoteTransporteSubida
{
    public int IdLoteTransporte { get; set; }

    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// Cerrado and Procesado are bools that default to false, so a new batch starts neither closed
    /// nor processed.
    /// </summary>
    public bool Cerrado { get; set; }

    public DateTime? FechaCierre { get; set; }

    public bool Procesado { get; set; }

    public DateTime? FechaInicioProceso { get; set; }

    public DateTime? FechaFinProceso { get; set; }

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;
}
