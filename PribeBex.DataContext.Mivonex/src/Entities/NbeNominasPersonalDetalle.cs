/*
 * Holds one line of a person's payroll result: a row number and byte row type, a description, an
 * optional unit count and unit code, and amounts split into earnings, withholding, deduction and
 * employer contribution. It links to the concept, the receiving institution and the unit. It
 * carries flags for salary character, normal pay and a different period with its own optional date
 * range, plus explanation texts for the company and the worker.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeNominasPersonalDetalle
    {
        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public DateTime Mes { get; set; }
        public int PeriodoMes { get; set; }
        public string IdPersonal { get; set; }
        /// <summary>
        /// Renglon is an int row number, and this class does not stop two lines in one result from
        /// sharing it.
        /// </summary>
        public int Renglon { get; set; }
        public byte TipoRenglon { get; set; }
        public string Descripcion { get; set; }
        public decimal? TotalUnidades { get; set; }
        /// <summary>
        /// Devengado, Retencion, Deduccion and AportePatronal are non-null decimals, so a line that
        /// uses one column leaves the others at 0, not null.
        /// </summary>
        public decimal Devengado { get; set; }
        public decimal Retencion { get; set; }
        public decimal Deduccion { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public string IdPais { get; set; }
        public string IdContrato { get; set; }
        public string IdConcepto { get; set; }
        public int? CodigoUnidad { get; set; }
        public decimal AportePatronal { get; set; }
        public string InstitucionReceptora { get; set; }
        public int Segmento { get; set; }
        public bool CaracterSalarial { get; set; }
        /// <summary>
        /// When DiferentePeriodo is set, the Desde and Hasta dates give the range; both are
        /// nullable, so nothing here forces them to be filled.
        /// </summary>
        public bool DiferentePeriodo { get; set; }
        public DateTime? DiferentePeriodoDesde { get; set; }
        public DateTime? DiferentePeriodoHasta { get; set; }
        public bool Normal { get; set; }
        public string ExplicacionEmpresa { get; set; }
        public string ExplicacionTrabajador { get; set; }
        public int IdContratacion { get; set; }

        public virtual NbeNominaUnidades CodigoUnidadNavigation { get; set; }
        public virtual NbeDefinicionesNominaConceptos NbeDefinicionesNominaConceptos { get; set; }
        public virtual NbeDefinicionesNominaInstituciones NbeDefinicionesNominaInstituciones { get; set; }
        public virtual NbeNominasPersonal NbeNominasPersonal { get; set; }
    }
}
