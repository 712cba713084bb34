/*
 * Records a sold unit by serial for a third party, with its inventory movement, purchase, company
 * and site, and commission scheme. It also records the generated commission amount and currency,
 * and the payment status with who paid it and when.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class TercerosEquiposVendidos
    {
        public int Id { get; set; }
        public int? IdTercero { get; set; }
        public string Serial { get; set; }
        public DateTime Creado { get; set; }
        public int? IdMovimientoInventario { get; set; }
        public string VentaAsignadaPor { get; set; }
        public DateTime? VentaAsignadaFecha { get; set; }
        public decimal? ComisionGenerada { get; set; }
        public string ComisionGeneradaMoneda { get; set; }
        public DateTime? ComisionGeneradaFecha { get; set; }
        public string ComisionGeneradaPor { get; set; }
        /// <summary>
        /// Abierto and Pagado are bool?, so each can be null as well as true or false; nothing here
        /// sets PagadoPor or PagadoFecha when Pagado changes.
        /// </summary>
        public bool? Abierto { get; set; }
        public bool? Pagado { get; set; }
        public string PagadoPor { get; set; }
        public DateTime? PagadoFecha { get; set; }
        public int? IdCompra { get; set; }
        public string IdCompania { get; set; }
        public string IdSedeCompania { get; set; }
        public string IdEsquemaComision { get; set; }

        public virtual Monedas ComisionGeneradaMonedaNavigation { get; set; }
        public virtual EsquemasComisiones EsquemasComisiones { get; set; }
        public virtual Compras IdCompraNavigation { get; set; }
        public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; }
        public virtual Terceros IdTerceroNavigation { get; set; }
    }
}
