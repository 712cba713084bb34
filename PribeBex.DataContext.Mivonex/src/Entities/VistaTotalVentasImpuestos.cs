/*
 * Holds tax totals for one IdVenta, each as a nullable decimal, in plain and Red variants along
 * with DiferenciaRedondeoImpuestos and TotalRetenido.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class VistaTotalVentasImpuestos
    {
        public int IdVenta { get; set; }
        public decimal? TotalBaseImponible { get; set; }
        public decimal? TotalExento { get; set; }
        public decimal? TotalImpuesto { get; set; }
        public decimal? TotalGrantotal { get; set; }
        /// <summary>
        /// The Red columns are stored apart from the plain totals; this class computes neither from
        /// the other.
        /// </summary>
        public decimal? TotalBaseImponibleRed { get; set; }
        public decimal? TotalExentoRed { get; set; }
        public decimal? TotalImpuestoRed { get; set; }
        public decimal? TotalGrantotalRed { get; set; }
        public decimal? DiferenciaRedondeoImpuestos { get; set; }
        public decimal? TotalRetenido { get; set; }
    }
}
