/*
 * Holds a running counter for one date, company site and byte type, with a required CompaniasSede
 * navigation and modification stamps. Fecha is non-nullable and reads DateTime.MinValue until set.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class CorrelativosDiarios
    {
        public DateTime Fecha { get; set; }
        public string IdCompania { get; set; } = null!;
        public string IdSedeCompania { get; set; } = null!;
        public byte Tipo { get; set; }
        public int Correlativo { get; set; }
        public byte[] Rwvs { get; set; } = null!;
        public string? ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual CompaniasSede CompaniasSede { get; set; } = null!;
    }
}
