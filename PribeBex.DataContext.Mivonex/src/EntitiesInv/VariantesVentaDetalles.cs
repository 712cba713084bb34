/*
 * Holds one option of a sale variant, identified by the variant code, with a description, a sort
 * order, audit stamps and the variant object.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class VariantesVentaDetalles
    {
        public string IdVariante { get; set; }
        public string Descripcion { get; set; }
        public int Orden { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual VariantesVenta IdVarianteNavigation { get; set; }
    }
}
