/*
 * Holds a payment point: its active flag, payment method, card, destination bank account,
 * availability hours, commission, Islr withholding settings and display order. It also holds the
 * cash registers it is attached to, which the constructor starts as an empty list.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class PuntosDePago
    {
        public PuntosDePago()
        {
            IdCaja = new List<Cajas>();
        }

        public string IdPunto { get; set; }
        public byte Activo { get; set; }
        public string DescripcionMaquina { get; set; }
        public string IdFormaDePago { get; set; }
        public string IdTarjeta { get; set; }
        public string IdCbdestino { get; set; }
        public int HorasDisponibleCuenta { get; set; }
        public decimal Comision { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public decimal PctRetencionIslr { get; set; }
        public string RetIslrconcepto { get; set; }
        public int? RetIslrpersoneria { get; set; }
        public int? RetIslrdomicilio { get; set; }
        /// <summary>
        /// Orden is a byte, so positions range from 0 to 255.
        /// </summary>
        public byte Orden { get; set; }

        public virtual CuentasBancos IdCbdestinoNavigation { get; set; }
        public virtual ICollection<Cajas> IdCaja { get; set; }
    }
}
