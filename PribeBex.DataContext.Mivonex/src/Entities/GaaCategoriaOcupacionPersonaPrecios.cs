/*
 * Holds the price of an occupancy category for one Inventarios record (Inv), channel, price list
 * and currency. It also stores the channel commission, an exemption flag, and who adjusted it and
 * when.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class GaaCategoriaOcupacionPersonaPrecios
    {
        public string IdCategoria { get; set; }
        public string Inv { get; set; }
        public int Canal { get; set; }
        public string IdLista { get; set; }
        public string MonedaTransaccion { get; set; }
        /// <summary>
        /// Precio and ComisionCanal are independent decimals, and nothing here subtracts the
        /// commission from the price.
        /// </summary>
        public decimal Precio { get; set; }
        public decimal ComisionCanal { get; set; }
        public bool Exento { get; set; }
        public int ClaseI { get; set; }
        public string IdUsuario { get; set; }
        public DateTime FechaAjuste { get; set; }

        public virtual GaaCanalDeReserva CanalNavigation { get; set; }
        public virtual GaaCategoriaOcupacionPersona IdCategoriaNavigation { get; set; }
        public virtual ListaDePrecios IdListaNavigation { get; set; }
        public virtual Inventarios InvNavigation { get; set; }
        public virtual Monedas MonedaTransaccionNavigation { get; set; }
    }
}
