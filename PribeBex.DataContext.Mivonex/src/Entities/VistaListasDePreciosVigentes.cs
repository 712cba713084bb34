/*
 * Holds a single identifier column, IdListaVigente, as a non-nullable string.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class VistaListasDePreciosVigentes
    {
        public string IdListaVigente { get; set; } = null!;
    }
}
