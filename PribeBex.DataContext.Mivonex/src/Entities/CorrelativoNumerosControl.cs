/*
 * Holds one numbered segment of a document setup, using the company, site and document identifiers
 * that Correlativo also holds. It adds a segment number, a Desde to Hasta range, the current
 * number and control digit count, plus optional validity, resolution and access data.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class CorrelativoNumerosControl
    {
        public string IdCompania { get; set; } = null!;
        public string IdSedeCompania { get; set; } = null!;
        public string? Serie { get; set; }
        public int IdDocumento { get; set; }
        public int IdSegmento { get; set; }
        /// <summary>
        /// Desde, Hasta and NumeroActual are plain ints, and nothing here keeps NumeroActual inside
        /// the range.
        /// </summary>
        public int Desde { get; set; }
        public int Hasta { get; set; }
        public int NumeroActual { get; set; }
        public int DigitosControl { get; set; }
        public string? Titulo { get; set; }
        public string? Prefijo { get; set; }
        public DateTime? SecuenciaVence { get; set; }
        public string? ResolucionNumero { get; set; }
        public DateTime? ResolucionFecha { get; set; }
        public DateTime? SecuenciaInicia { get; set; }
        public string? ClaveAcceso { get; set; }
        public int? UsarNumeracionOtroDocumento { get; set; }
        public int? UsarNumeracionOtroSegmento { get; set; }

        public virtual Correlativo Correlativo { get; set; } = null!;
    }
}
