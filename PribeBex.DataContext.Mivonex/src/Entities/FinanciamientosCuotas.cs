/*
 * Holds one installment of a financing: validity and due dates, opening balance, payment, rate,
 * interest, amortization, remaining balance and annulment state. It links to its financing and,
 * optionally, to an account movement.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class FinanciamientosCuotas
    {
        public int IdFinanciamiento { get; set; }
        public int IdCuota { get; set; }
        public DateTime FechaVigencia { get; set; }
        public DateTime FechaVencimiento { get; set; }
        public decimal Inicial { get; set; }
        public decimal Monto { get; set; }
        /// <summary>
        /// The rate is double while Interes is decimal, and nothing here computes one from the
        /// other.
        /// </summary>
        public double TasaInteres { get; set; }
        public decimal Interes { get; set; }
        public decimal Amortizacion { get; set; }
        public decimal Saldo { get; set; }
        public bool Ultima { get; set; }
        public decimal MontoGenerado { get; set; }
        /// <summary>
        /// Nullable, so an installment can exist with no account movement linked.
        /// </summary>
        public int? IdMovimientoCuenta { get; set; }
        public byte[] Rwvs { get; set; }
        public int Periodo { get; set; }
        public bool Anulado { get; set; }
        public string AnuladoPor { get; set; }
        public DateTime? AnuladoFecha { get; set; }

        public virtual Financiamientos IdFinanciamientoNavigation { get; set; }
        public virtual MovimientoCuenta IdMovimientoCuentaNavigation { get; set; }
    }
}
