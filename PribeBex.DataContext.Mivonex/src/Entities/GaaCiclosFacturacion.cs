/*
 * Holds one billing cycle of a company for a year and month. It records the cycle date, closed
 * state with who and when, and pre-close count, requirement, last run and user. It also holds the
 * lease pre-billing rows in the cycle.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class GaaCiclosFacturacion
    {
        public int IdCiclo { get; set; }
        public string IdCompania { get; set; }
        public int Anno { get; set; }
        public int Mes { get; set; }
        public DateTime Fecha { get; set; }
        public bool Cerrado { get; set; }
        public string CerradoPor { get; set; }
        public DateTime? CerradoFecha { get; set; }
        public byte[] Rwvs { get; set; }
        /// <summary>
        /// NumeroPrecierres, RequierePrecierre and UltimoPrecierre are separate fields; nothing
        /// here increments the count or stamps the date.
        /// </summary>
        public int NumeroPrecierres { get; set; }
        public bool RequierePrecierre { get; set; }
        public DateTime? UltimoPrecierre { get; set; }
        public string PrecierrePor { get; set; }

        public virtual Companias IdCompaniaNavigation { get; set; }

        public virtual ICollection<GaaPreFacturacionArrendamiento> GaaPreFacturacionArrendamiento { get; set; } = new List<GaaPreFacturacionArrendamiento>();
    }
}
