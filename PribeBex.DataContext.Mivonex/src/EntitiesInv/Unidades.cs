/*
 * Holds a unit of measure with its names, abbreviation and display flags, and the item-unit pairs
 * and inventory movements that use it. The constructor starts both collections empty, so children
 * can be added without null checks.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class Unidades
    {
        public Unidades()
        {
            ItemsUnidades = new List<ItemsUnidades>();
            MovimientoInventarioA = new List<MovimientoInventarioA>();
        }

        public string IdUnidad { get; set; }
        public string Descripcion { get; set; }
        public string NombreCompleto { get; set; }
        public string Abreviatura { get; set; }
        public byte? Mostrar { get; set; }
        public byte? MostrarEnHablador { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual ICollection<ItemsUnidades> ItemsUnidades { get; set; }
        public virtual ICollection<MovimientoInventarioA> MovimientoInventarioA { get; set; }
    }
}
