/*
 * Holds a document numbering setup for a company and site: document type, current number, prefix,
 * optional series, resolution range and digit count. Its control-number segments live in
 * CorrelativoNumerosControl, which the constructor starts empty. SerieNavigation is nullable,
 * matching the nullable Serie string.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class Correlativo
    {
        public Correlativo()
        {
            CorrelativoNumerosControl = new List<CorrelativoNumerosControl>();
        }

        public int IdDocumento { get; set; }
        /// <summary>
        /// The counter is named Correlativo1 because C# forbids a member with the same name as its
        /// enclosing type. It is nullable, so a setup can exist with no current number.
        /// </summary>
        public int? Correlativo1 { get; set; }
        public string? Prefijo { get; set; }
        public string IdCompania { get; set; } = null!;
        public string? DescripcionDocumento { get; set; }
        public byte? Manual { get; set; }
        public byte? RequiereControl { get; set; }
        public string? Serie { get; set; }
        public byte[] Rwvs { get; set; } = null!;
        public string? ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public byte ResolucionActiva { get; set; }
        public string? ResolucionNumero { get; set; }
        public DateTime? ResolucionFecha { get; set; }
        /// <summary>
        /// ResolucionDesde and ResolucionHasta are independent nullable ints, and nothing here
        /// checks their order or ResolucionActiva.
        /// </summary>
        public int? ResolucionDesde { get; set; }
        public int? ResolucionHasta { get; set; }
        public string IdSedeCompania { get; set; } = null!;
        public int DigitosDocumento { get; set; }

        public virtual CorrelativoSerie? SerieNavigation { get; set; }
        public virtual ICollection<CorrelativoNumerosControl> CorrelativoNumerosControl { get; set; }
    }
}
