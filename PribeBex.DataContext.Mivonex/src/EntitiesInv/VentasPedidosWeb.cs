/*
 * Tracks a web order for a sale: start time, user, assigned client, currency-payment flag, channel
 * and completion. Finalizado and FinalizadoFecha are set separately, with no rule linking them.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class VentasPedidosWeb
    {
        public int IdVenta { get; set; }
        public DateTime Iniciado { get; set; }
        public string IdUsuario { get; set; }
        public string ClienteAsignado { get; set; }
        public bool PagoEnDivisa { get; set; }
        public bool Finalizado { get; set; }
        public DateTime? FinalizadoFecha { get; set; }
        public string Canal { get; set; }

        public virtual Ventas IdVentaNavigation { get; set; }
    }
}
