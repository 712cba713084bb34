/*
 * Holds one price record as a plain property bag: an item price per list and unit with its
 * previous value, foreign-currency counterparts, fixed-margin rounding settings and financing
 * fields. It also carries references to the related price list, inventory, layer and currency
 * objects. No member computes or validates anything, so every rule about these values lives with
 * whoever reads or writes them.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class Precios
    {
        public string IdLista { get; set; }
        public string IdItem { get; set; }
        public decimal? Precio { get; set; }
        /// <summary>
        /// PrecioAnterior is not filled in when Precio is set; the two are independent, and either
        /// may be null as distinct from zero.
        /// </summary>
        public decimal? PrecioAnterior { get; set; }
        public DateTime? FechaAjuste { get; set; }
        public string IdUsuario { get; set; }
        /// <summary>
        /// Exento and Fijo are bytes, so any value from 0 to 255 is accepted here.
        /// </summary>
        public byte? Exento { get; set; }
        public decimal? PrecioExt { get; set; }
        public decimal? PrecioAnteriorExt { get; set; }
        public byte? Fijo { get; set; }
        public string IdUnidad { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }
        public decimal? MargenFijado { get; set; }
        public string Inv { get; set; }
        public byte TipoFinanciamiento { get; set; }
        public decimal FinanciamientoCuotaInicial { get; set; }
        public decimal FinanciamientoValorAuxiliar1 { get; set; }
        public string ItemCapaCodigo { get; set; }
        public byte MargenFijadoModalidad { get; set; }
        public decimal MargenFijadoRedondearA { get; set; }
        public int? Plu { get; set; }
        public decimal MargenFijadoRestarDespuesDeRedondear { get; set; }
        public bool MargenFijadoRedondearBaseImponible { get; set; }
        public string MonedaExtranjera { get; set; }
        public string MonedaExtranjeraMercado { get; set; }
        public bool MargenFijadoRedondearEnMonedaLocal { get; set; }
        public string MonedaTransaccion { get; set; }
        public decimal PorcentajeTip { get; set; }
        public decimal SugerirDescuento { get; set; }
        public decimal? MargenDirectoUltimoCosto { get; set; }

        public virtual ListaDePrecios IdListaNavigation { get; set; }
        public virtual Inventarios InvNavigation { get; set; }
        public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; }
        /// <summary>
        /// There are two separate Monedas references, one for each currency code field, so a price
        /// can point at two different currency records or at the same one twice.
        /// </summary>
        public virtual Monedas MonedaExtranjeraNavigation { get; set; }
        public virtual Monedas MonedaTransaccionNavigation { get; set; }
    }
}
