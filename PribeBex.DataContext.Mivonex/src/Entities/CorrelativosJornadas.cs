/*
 * Holds an integer Id, a current sales number and a creation time, with no navigation members.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class CorrelativosJornadas
    {
        public int Id { get; set; }
        public int NumeroActualVenta { get; set; }
        public DateTime FechaCreacion { get; set; }
    }
}
