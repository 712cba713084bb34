/*
 * A single counter row with an id, a current sale number and a creation date.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class CorrelativosJornadas
{
    public int Id { get; set; }

    public int NumeroActualVenta { get; set; }

    public DateTime FechaCreacion { get; set; }
}
