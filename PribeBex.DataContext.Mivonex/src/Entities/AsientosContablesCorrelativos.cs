/*
 * Ties a sequence Numero within a period and month to one AsientosContables entry; the entry's own
 * NumeroCorrelativo is a separate nullable field that this class does not update.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AsientosContablesCorrelativos
{
    public int IdCorrelativo { get; set; }

    public int IdPeriodo { get; set; }

    public int IdMes { get; set; }

    public int Numero { get; set; }

    public int IdAsiento { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual AsientosContables IdAsientoNavigation { get; set; } = null!;
}
