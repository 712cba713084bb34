/*
 * Defines one payment method. It records which details it requires, default and system markers,
 * whether change is allowed and its maximum, an optional foreign currency and destination
 * register, and display, closing and protection options. It also has a sort order and links to
 * currency, cash-session balances, sales, registers and bank accounts.
 */
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class FormasDePago
    {
        public string IdFormaDePago { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// These flags are non-nullable bytes, not bool, so code compares them to numbers; the
        /// flags from Fisico onward are bool.
        /// </summary>
        public byte RequiereBanco { get; set; }
        public byte RequiereNumero { get; set; }
        public byte RequiereInfo { get; set; }
        public byte RequiereTarjeta { get; set; }
        public byte Predeterminado { get; set; }
        public byte Sistema { get; set; }
        public byte UtilizaPunto { get; set; }
        public byte PermiteVuelto { get; set; }
        public decimal VueltoMaximo { get; set; }
        public string MonedaExtranjera { get; set; }
        public string MonedaExtranjeraCajaDestino { get; set; }
        public bool Fisico { get; set; }
        public bool SugeridoEnAmbiente { get; set; }
        public bool DesglosarEnCierreDeCaja { get; set; }
        public bool ObligarInfo { get; set; }
        public bool Protegido { get; set; }
        public byte Orden { get; set; }

        public virtual Monedas MonedaExtranjeraNavigation { get; set; }
        public virtual ICollection<JornadaCajaSaldos> JornadaCajaSaldos { get; set; } = new List<JornadaCajaSaldos>();
        public virtual ICollection<Ventas> Ventas { get; set; } = new List<Ventas>();

        public virtual ICollection<Cajas> IdCaja { get; set; } = new List<Cajas>();
        public virtual ICollection<CuentasBancos> IdCb { get; set; } = new List<CuentasBancos>();
    }
}
