/*
 * Assigns one person to one shift with an optional type, linking to both the person and the shift.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeTurnosPersonal
    {
        public string IdPersonal { get; set; }
        public string IdTurno { get; set; }
        public int? Tipo { get; set; }

        public virtual Personal IdPersonalNavigation { get; set; }
        public virtual NbeTurnos IdTurnoNavigation { get; set; }
    }
}
