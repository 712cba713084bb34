/*
 * Holds one entry with an optional parent id, name, workstation, ordering text, item, price list,
 * quantity, discount and image. It has no navigation properties, so related rows are looked up by
 * these ids.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class Esbotones
    {
        public int IdCategoria { get; set; }
        public int? Padre { get; set; }
        public string Nombre { get; set; }
        public string IdEstacion { get; set; }
        /// <summary>
        /// Orden is a string, so sorting by it is textual: "10" sorts before "9".
        /// </summary>
        public string Orden { get; set; }
        public int? IdRama { get; set; }
        public byte? Activo { get; set; }
        public string Descripcion { get; set; }
        public string IdItem { get; set; }
        public string IdLista { get; set; }
        public int? Cant { get; set; }
        public decimal? Descuento { get; set; }
        public string ImagenBoton { get; set; }
    }
}
