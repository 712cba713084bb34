/*
 * Carries the same fields as the category price record plus its own int Id, with no navigation
 * properties. Related records are found only through the id values it stores.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class GaaCategoriasInmueblesLocalesPreciosHistorico
    {
        public int Id { get; set; }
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
        public DateTime FechaAjuste { get; set; }
        public int Tipo { get; set; }
    }
}
