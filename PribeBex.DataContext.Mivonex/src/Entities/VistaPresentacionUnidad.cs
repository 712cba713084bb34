/*
 * Holds a presentation string for an item and unit, where the ids, prefix and suffix may be null
 * but Presentacion itself is not.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class VistaPresentacionUnidad
    {
        public string? IdItem { get; set; }
        public string? IdUnidad { get; set; }
        public string? SurfijoPresentacion { get; set; }
        public string? PrefijoPresentacion { get; set; }
        public string Presentacion { get; set; } = null!;
    }
}
