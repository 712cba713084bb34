/*
 * Holds a named variable with a type plus text and int value slots, with no rule tying Tipo to the
 * slot used.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class Valores
    {
        public string IdVariable { get; set; }
        public int? Tipo { get; set; }
        public string ValorTexto { get; set; }
        public int? ValorLargo { get; set; }
        public byte[] Rwvs { get; set; }
    }
}
