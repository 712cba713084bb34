/*
 * Stores one value of a custom concept for a person in a payroll run, with a byte type and three
 * slots for text, number and date.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeNominasPersonalConceptosPersonalizadosValores
    {
        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public DateTime Mes { get; set; }
        public int PeriodoMes { get; set; }
        public string IdPersonal { get; set; }
        public string IdConcepto { get; set; }
        public string IdValor { get; set; }
        /// <summary>
        /// Tipo is a byte and all three value slots are optional. Nothing in this class ties which
        /// slot is filled to the value of Tipo.
        /// </summary>
        public byte Tipo { get; set; }
        public string ValorTexto { get; set; }
        public decimal? ValorNumerico { get; set; }
        public DateTime? ValorFecha { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public int IdContratacion { get; set; }

        public virtual NbeNominasPersonal NbeNominasPersonal { get; set; }
    }
}
