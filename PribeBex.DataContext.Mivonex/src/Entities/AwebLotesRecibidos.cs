/*
 * Marks one batch number from a point and database instance as received, with a delivered flag.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class AwebLotesRecibidos
{
    public string IdPunto { get; set; } = null!;

    public Guid InstanciaDb { get; set; }

    public int Lote { get; set; }

    public DateTime Fecha { get; set; }

    public bool Entregado { get; set; }
}
