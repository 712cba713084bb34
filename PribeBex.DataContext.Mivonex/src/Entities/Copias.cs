/*
 * Holds a copy number, a form number and an optional copy description, with no navigation members.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class Copias
    {
        public int IdCopia { get; set; }
        public int IdPlanilla { get; set; }
        public string? DescripcionCopia { get; set; }
    }
}
