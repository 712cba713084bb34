/*
 * Links one purchase, by IdCompra, to a person's payroll result with a segment number. Its other
 * keys match that person's payroll row.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeNominasPersonalCompras
    {
        public string IdCompania { get; set; }
        public string IdDefinicionNomina { get; set; }
        public DateTime Mes { get; set; }
        public int PeriodoMes { get; set; }
        public string IdPersonal { get; set; }
        public int IdContratacion { get; set; }
        public int Segmento { get; set; }
        public int IdCompra { get; set; }

        public virtual Compras IdCompraNavigation { get; set; }
        public virtual NbeNominasPersonal NbeNominasPersonal { get; set; }
    }
}
