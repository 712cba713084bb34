/*
 * Holds one financing for a client at a company site: principal, total interest, number and period
 * of installments, amortization type, rates, and contract and first-payment dates. It also tracks
 * validation, request status, annulment, current collector and route, and transaction currency.
 * Its installments are FinanciamientosCuotas rows, and StatusSolicitud points to a
 * FinanciamientosStatusSolicitud row.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class Financiamientos
    {
        public int IdFinanciamiento { get; set; }
        public string IdCompania { get; set; }
        public string IdSedeCompania { get; set; }
        public string IdCliente { get; set; }
        public DateTime FechaCreacion { get; set; }
        public string CreadoPor { get; set; }
        public decimal MontoPrestamo { get; set; }
        public decimal TotalIntereses { get; set; }
        public int NumeroCuotas { get; set; }
        public int PeriodoCuotas { get; set; }
        /// <summary>
        /// TipoAmortizacion and Modalidad are bare ints; this class gives their values no meaning.
        /// </summary>
        public int TipoAmortizacion { get; set; }
        public DateTime FechaContrato { get; set; }
        public DateTime FechaPrimerPago { get; set; }
        public bool Valido { get; set; }
        public DateTime? FechaValidacion { get; set; }
        public DateTime? DiaValidacion { get; set; }
        public string ValidoPor { get; set; }
        public byte[] Rwvs { get; set; }
        public int StatusSolicitud { get; set; }
        public DateTime? StatusSolicitudFecha { get; set; }
        public string StatusSolicitudPor { get; set; }
        public string CobradorActual { get; set; }
        public string RutaActual { get; set; }
        /// <summary>
        /// The rates are double while the amounts are decimal, so combining them needs an explicit
        /// cast and brings binary rounding: 0.1 as a double is not exactly 0.1.
        /// </summary>
        public double TasaEfectiva { get; set; }
        public double TasaEquivalentePeriodo { get; set; }
        public int TasaEfectivaPeriodo { get; set; }
        public int Modalidad { get; set; }
        public DateTime? FechaGeneracionUltimaCuota { get; set; }
        /// <summary>
        /// Anulado and its by/date fields are separate properties, and nothing here sets the date
        /// when the flag changes.
        /// </summary>
        public bool Anulado { get; set; }
        public string AnuladoPor { get; set; }
        public DateTime? AnuladoFecha { get; set; }
        public string MonedaTransaccion { get; set; }

        public virtual Personal CobradorActualNavigation { get; set; }
        public virtual CompaniasSede CompaniasSede { get; set; }
        public virtual Clientes IdClienteNavigation { get; set; }
        public virtual Monedas MonedaTransaccionNavigation { get; set; }
        public virtual FinanciamientosStatusSolicitud StatusSolicitudNavigation { get; set; }
        public virtual ICollection<FinanciamientosCuotas> FinanciamientosCuotas { get; set; } = new List<FinanciamientosCuotas>();
    }
}
