/*
 * Records that one person worked a holiday on a given date under a payroll definition and hiring
 * record, with who created the row and when.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeFeriadosTrabajados
    {
        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public string IdPersonal { get; set; }
        public DateTime Fecha { get; set; }
        /// <summary>
        /// Creado is required while ModificadoFecha is nullable, so a row that was never modified
        /// can leave ModificadoFecha null.
        /// </summary>
        public DateTime Creado { get; set; }
        public string CreadoPor { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public int IdContratacion { get; set; }

        public virtual NbeDefinicionesNominaPersonal NbeDefinicionesNominaPersonal { get; set; }
    }
}
