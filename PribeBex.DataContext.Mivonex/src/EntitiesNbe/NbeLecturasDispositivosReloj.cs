/*
 * Holds one clock-device reading with its station, optional user, date, device serial and two
 * status bytes, and owns its detail rows.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesNbe
{
    public class NbeLecturasDispositivosReloj
    {
        public int IdLectura { get; set; }
        public string IdEstacion { get; set; } = null!;
        public string? IdUsuario { get; set; }
        public DateTime Fecha { get; set; }
        public string SerialDispositivo { get; set; } = null!;
        public byte Completado { get; set; }
        public byte GuardadoEnDb { get; set; }

        /// <summary>
        /// Starts as an empty List; detail rows point back through their own IdLectura and
        /// IdLecturaNavigation.
        /// </summary>
        public virtual ICollection<NbeLecturasDispositivosRelojDetalle> NbeLecturasDispositivosRelojDetalle { get; set; } = new List<NbeLecturasDispositivosRelojDetalle>();
    }
}
