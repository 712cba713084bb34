/*
 * Flat record with no navigation properties; the Cerrado and Procesado flags sit beside nullable
 * timestamps, and nothing in the class keeps a flag consistent with its dates.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

using System;

public class LoteTransporteSubida
{
    public int IdLoteTransporte { get; set; }

    public DateTime FechaCreacion { get; set; }

    public bool Cerrado { get; set; }

    public DateTime? FechaCierre { get; set; }

    public bool Procesado { get; set; }

    public DateTime? FechaInicioProceso { get; set; }

    public DateTime? FechaFinProceso { get; set; }

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;
}
