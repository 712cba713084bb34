/*
 * Holds one field of a bank's cheque format: IdCampo, optional placement and width values, font
 * name and size, audit fields and the bank record.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class FormatosCheques
    {
        public string IdBanco { get; set; }
        public int IdCampo { get; set; }
        public int? X { get; set; }
        public int? Y { get; set; }
        public int? Ancho { get; set; }
        public string NombreFuente { get; set; }
        /// <summary>
        /// Decimal, so fractional sizes such as 10.5 are kept.
        /// </summary>
        public decimal? TamanoFuente { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual Bancos IdBancoNavigation { get; set; }
    }
}
