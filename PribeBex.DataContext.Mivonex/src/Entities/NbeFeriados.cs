/*
 * Lists a holiday as separate day, month and year ints with a description and rule text. Nothing
 * here checks that they form a valid date.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeFeriados
    {
        public int Dia { get; set; }
        public int Mes { get; set; }
        public int Anno { get; set; }
        public string Descripcion { get; set; }
        public string Regla { get; set; }
    }
}
