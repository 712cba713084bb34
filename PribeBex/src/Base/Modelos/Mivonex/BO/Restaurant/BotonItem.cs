/*
 * Holds the item that an item button sells: its item, unit, list and deposit ids, its variants,
 * barcode and prices.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant
{
    public class BotonItem
    {
        public string IdUnidad { get; set; }
        public string IdItem { get; set; }
        public string IdLista { get; set; }
        public string IdDeposito { get; set; }
        public List<string> Variantes { get; set; }
        public string Barcode { get; set; }
        public PreciosItem Precios { get; set; }
    }
}
