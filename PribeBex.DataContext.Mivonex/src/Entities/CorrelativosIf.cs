/*
 * Holds a number for each SerialIf string and integer type, with no navigation members. Numero may
 * be null, and the two Solicitar flags are nullable bytes, so unset differs from 0.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class CorrelativosIf
    {
        public string SerialIf { get; set; } = null!;
        public int Tipo { get; set; }
        public int? Numero { get; set; }
        public byte? SolicitarSiempre { get; set; }
        public byte? SolicitarProximo { get; set; }
        public byte[] Rwvs { get; set; } = null!;
        public string? ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
    }
}
