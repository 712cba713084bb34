/*
 * Holds a numbering series with a required identifier, a description and an Incluir switch, plus
 * collections of the Correlativo setups, Documentos and Ventas that refer to it. The constructor
 * starts all three collections empty.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class CorrelativoSerie
    {
        public CorrelativoSerie()
        {
            Correlativo = new List<Correlativo>();
            Documentos = new List<Documentos>();
            Ventas = new List<Ventas>();
        }

        public string IdSerie { get; set; } = null!;
        public string Descripcion { get; set; } = null!;
        public byte[] Rwvs { get; set; } = null!;
        public string? ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public bool Incluir { get; set; }

        public virtual ICollection<Correlativo> Correlativo { get; set; }
        public virtual ICollection<Documentos> Documentos { get; set; }
        public virtual ICollection<Ventas> Ventas { get; set; }
    }
}
