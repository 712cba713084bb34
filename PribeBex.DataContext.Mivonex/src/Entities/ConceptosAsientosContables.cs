/*
 * Holds only a required string identifier, with no other data or navigations.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class ConceptosAsientosContables
    {
        public string IdConcepto { get; set; } = null!;
    }
}
