/*
 * Holds one lease contract of a company for a property unit. It records the start of the initial
 * period, its length and extension in months, initial amounts, the current term and end dates, and
 * the renewal increase. It also holds tenant interest, fee, guarantor and deposit terms, a receipt
 * footer and tax fields. It links to the unit, company, clients, periods and pre-billing rows.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class GaaContratos
    {
        public int IdContrato { get; set; }
        public string IdCompania { get; set; }
        public string IdInmueble { get; set; }
        public string IdLocal { get; set; }
        public DateTime FechaCreacion { get; set; }
        /// <summary>
        /// PeriodoTermina and ProrrogaTermina are stored, not computed from this start date and the
        /// month counts. For example, changing Meses from 12 to 24 leaves PeriodoTermina as it was.
        /// </summary>
        public DateTime PeriodoInicialDesde { get; set; }
        public int Meses { get; set; }
        public int MesesProrroga { get; set; }
        public string Observaciones { get; set; }
        public decimal MontoInicialArrendamiento { get; set; }
        public decimal MontoInicialOtroConcepto { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public byte[] Rwvs { get; set; }
        public int TerminoActual { get; set; }
        public DateTime PeriodoTermina { get; set; }
        public DateTime ProrrogaTermina { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// A decimal kept as stored; this class does not fix whether five percent is held as 5 or
        /// 0.05.
        /// </summary>
        public decimal PorcentajeAumentoRenovacion { get; set; }
        public bool AumentoRegidoPorTasasBcv { get; set; }
        public decimal InqPorcentajeInteresesMora { get; set; }
        public decimal InqPorcentajeHonorarios { get; set; }
        public string InqNombreFiador { get; set; }
        public decimal InqDepositoGarantia { get; set; }
        public string InqUbicacionDepositoGarantia { get; set; }
        public string PieDePaginaRecibo { get; set; }
        public int ClaseI { get; set; }
        public bool Exento { get; set; }

        public virtual GaaInmueblesLocales GaaInmueblesLocales { get; set; }
        public virtual Companias IdCompaniaNavigation { get; set; }
        public virtual ICollection<GaaContratosClientes> GaaContratosClientes { get; set; } = new List<GaaContratosClientes>();
        public virtual ICollection<GaaContratosPeriodos> GaaContratosPeriodos { get; set; } = new List<GaaContratosPeriodos>();
        public virtual ICollection<GaaPreFacturacionArrendamiento> GaaPreFacturacionArrendamiento { get; set; } = new List<GaaPreFacturacionArrendamiento>();
    }
}
