/*
 * Holds a variable value scoped to one company and site, with a non-nullable type, text, int and
 * binary slots, and the company-site object.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class ValoresCompaniaSede
    {
        public string IdCompania { get; set; }
        public string IdSedeCompania { get; set; }
        public string IdVariable { get; set; }
        public int Tipo { get; set; }
        public string ValorTexto { get; set; }
        public int? ValorLargo { get; set; }
        public byte[] ValorBinario { get; set; }

        public virtual CompaniasSede CompaniasSede { get; set; }
    }
}
