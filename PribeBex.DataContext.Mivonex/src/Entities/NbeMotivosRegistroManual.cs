/*
 * Holds a manual-entry reason text and an optional integer Primero.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeMotivosRegistroManual
    {
        public string Motivo { get; set; }
        public int? Primero { get; set; }
    }
}
