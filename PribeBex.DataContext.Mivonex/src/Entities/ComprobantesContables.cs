/*
 * Holds one accounting voucher header for a period and month, with debit and credit totals and its
 * template, validation and cancellation fields. Its entry lines live in the
 * ComprobantesContablesAsientos collection, which the constructor starts empty. TotalDebe and
 * TotalHaber are stored values, and nothing here recomputes them from the lines or checks that
 * they balance.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class ComprobantesContables
    {
        public ComprobantesContables()
        {
            ComprobantesContablesAsientos = new List<ComprobantesContablesAsientos>();
        }

        public int IdComprobante { get; set; }
        public int IdPeriodo { get; set; }
        public int IdMes { get; set; }
        public string? Descripcion { get; set; }
        public bool EsPlantilla { get; set; }
        public string? Correlativo { get; set; }
        public int Tipo { get; set; }
        public decimal TotalDebe { get; set; }
        public decimal TotalHaber { get; set; }
        public DateTime FechaCreacion { get; set; }
        public string CreadoPor { get; set; } = null!;
        public bool Valido { get; set; }
        public string? ValidoPor { get; set; }
        public DateTime? ValidoFecha { get; set; }
        /// <summary>
        /// Anulado is a nullable string rather than a flag, and it is set separately from
        /// AnuladoPor and AnuladoFecha.
        /// </summary>
        public string? Anulado { get; set; }
        public string? AnuladoPor { get; set; }
        public DateTime? AnuladoFecha { get; set; }
        public byte[] Rwvs { get; set; } = null!;
        public string? ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual PeriodosContablesMeses PeriodosContablesMeses { get; set; } = null!;
        public virtual ICollection<ComprobantesContablesAsientos> ComprobantesContablesAsientos { get; set; }
    }
}
