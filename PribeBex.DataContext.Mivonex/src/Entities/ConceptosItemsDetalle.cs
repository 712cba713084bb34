/*
 * Links a concept group to one item and unit pair, reached through the ItemsUnidades navigation,
 * with an integer role. Both navigations are required in type.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public partial class ConceptosItemsDetalle
    {
        public int IdConceptoItem { get; set; }
        public string IdItem { get; set; } = null!;
        public string IdUnidad { get; set; } = null!;
        public int Rol { get; set; }

        public virtual ConceptosItems IdConceptoItemNavigation { get; set; } = null!;
        public virtual ItemsUnidades ItemsUnidades { get; set; } = null!;
    }
}
