/*
 * Holds one person's payroll result within a run: monthly salary, overtime, day counts for the
 * period, and totals for earnings, deductions, withholdings, net salary, loan capital and
 * interest, and employer contributions. Its key repeats the run's company, definition, month and
 * period plus the person and hiring record. Its purchase, custom-value and detail rows repeat
 * those keys. A manual flag with author and date sits beside the totals.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeNominasPersonal
    {
        public NbeNominasPersonal()
        {
            // All four child lists start empty, so a new result can take lines before it is saved
            // without null checks.
            MovimientoCuenta = new List<MovimientoCuenta>();
            NbeNominasPersonalCompras = new List<NbeNominasPersonalCompras>();
            NbeNominasPersonalConceptosPersonalizadosValores = new List<NbeNominasPersonalConceptosPersonalizadosValores>();
            NbeNominasPersonalDetalle = new List<NbeNominasPersonalDetalle>();
        }

        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public DateTime Mes { get; set; }
        public int PeriodoMes { get; set; }
        public string IdPersonal { get; set; }
        public decimal SueldoMensual { get; set; }
        public decimal HorasExtrasDiurnas { get; set; }
        public decimal HorasExtrasNocturnas { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        /// <summary>
        /// Day counts are decimals, so a half day can be stored as 0.5.
        /// </summary>
        public decimal TotalDiasPeriodo { get; set; }
        public decimal TotalDiasTrabajados { get; set; }
        public decimal FeriadosTrabajados { get; set; }
        public decimal DiasAusenciasJustificadas { get; set; }
        public decimal DiasAusenciasInjustificadas { get; set; }
        public decimal DescansoTrabajados { get; set; }
        public decimal DiasVacaciones { get; set; }
        /// <summary>
        /// The totals are plain stored values, and nothing in this class derives TotalSalario or
        /// the others from detail lines. Changing a line therefore does not update them by itself.
        /// </summary>
        public decimal TotalDevengado { get; set; }
        public decimal TotalDeducciones { get; set; }
        public decimal TotalRetenciones { get; set; }
        public decimal TotalSalario { get; set; }
        /// <summary>
        /// The loan deduction is split into capital and interest, held in two decimals.
        /// </summary>
        public decimal PrestamoDeducidoCap { get; set; }
        public decimal PrestamoDeducidoInt { get; set; }
        public decimal TotalAportePatronal { get; set; }
        public decimal TotalDiasBaseApagar { get; set; }
        public decimal SalarioDiario { get; set; }
        /// <summary>
        /// The Ba group and the Com group each repeat the devengado, retenciones, deducciones and
        /// aporte patronal split, each with its own total.
        /// </summary>
        public decimal TotalBadevengado { get; set; }
        public decimal TotalBaretenciones { get; set; }
        public decimal TotalBadeducciones { get; set; }
        public decimal TotalBaaportePatronal { get; set; }
        public decimal TotalBa { get; set; }
        public decimal TotalComDevengado { get; set; }
        public decimal TotalComRetenciones { get; set; }
        public decimal TotalComDeducciones { get; set; }
        public decimal TotalComAportePatronal { get; set; }
        public decimal TotalCom { get; set; }
        public decimal TotalSalarioNormal { get; set; }
        public decimal TotalOtrasAsignacionesAparteDelSalarioNormal { get; set; }
        /// <summary>
        /// Manual is a required bool; who entered the values by hand, and when, are optional.
        /// </summary>
        public bool Manual { get; set; }
        public string ManualIntroducidoPor { get; set; }
        public DateTime? ManualIntroducidoFecha { get; set; }
        /// <summary>
        /// IdContratacion is repeated on the purchase, custom-value and detail rows that hang off
        /// this result.
        /// </summary>
        public int IdContratacion { get; set; }

        public virtual NbeDefinicionesNominaPersonal NbeDefinicionesNominaPersonal { get; set; }
        public virtual NbeNominas NbeNominas { get; set; }
        public virtual ICollection<MovimientoCuenta> MovimientoCuenta { get; set; }
        public virtual ICollection<NbeNominasPersonalCompras> NbeNominasPersonalCompras { get; set; }
        public virtual ICollection<NbeNominasPersonalConceptosPersonalizadosValores> NbeNominasPersonalConceptosPersonalizadosValores { get; set; }
        public virtual ICollection<NbeNominasPersonalDetalle> NbeNominasPersonalDetalle { get; set; }
    }
}
