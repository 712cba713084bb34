/*
 * Holds a category's price per Inventarios record, channel, price list and currency, with channel
 * commission, exemption flag, adjuster and adjustment time. It has the occupancy-category price
 * fields plus an int Tipo.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class GaaCategoriasInmueblesLocalesPrecios
    {
        public string IdCategoria { get; set; }
        public string Inv { get; set; }
        public int Canal { get; set; }
        public string IdLista { get; set; }
        public string MonedaTransaccion { get; set; }
        public decimal Precio { get; set; }
        public decimal ComisionCanal { get; set; }
        public bool Exento { get; set; }
        public int ClaseI { get; set; }
        public string IdUsuario { get; set; }
        /// <summary>
        /// Non-nullable, so a new instance holds DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime FechaAjuste { get; set; }
        public int Tipo { get; set; }

        public virtual GaaCanalDeReserva CanalNavigation { get; set; }
        public virtual GaaCategoriasInmueblesLocales IdCategoriaNavigation { get; set; }
        public virtual ListaDePrecios IdListaNavigation { get; set; }
        public virtual Inventarios InvNavigation { get; set; }
        public virtual Monedas MonedaTransaccionNavigation { get; set; }
    }
}
