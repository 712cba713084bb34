/*
 * Holds a sale variant with its title, mode, required flag and audit stamps, together with its
 * environments, detail options and Pos03Botones entries. The constructor starts all three
 * collections empty.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class VariantesVenta
    {
        public VariantesVenta()
        {
            Ambientes = new List<Ambientes>();
            VariantesVentaDetalles = new List<VariantesVentaDetalles>();
            Pos03Botones = new List<Pos03Botones>();
        }

        public string IdVariante { get; set; }
        public string Titulo { get; set; }
        public int Modo { get; set; }
        /// <summary>
        /// Requerido is a byte, so any value from 0 to 255 is accepted.
        /// </summary>
        public byte Requerido { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual ICollection<Ambientes> Ambientes { get; set; }
        public virtual ICollection<VariantesVentaDetalles> VariantesVentaDetalles { get; set; }
        public virtual ICollection<Pos03Botones> Pos03Botones { get; set; }
    }
}
