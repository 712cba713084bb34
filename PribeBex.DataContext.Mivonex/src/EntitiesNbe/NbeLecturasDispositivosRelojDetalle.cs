/*
 * Holds one line of a clock-device reading with its own IdDetalle, the parent IdLectura, a numeric
 * and a string code, date and time, status, error text, a test flag and an optional serial.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesNbe
{
    public class NbeLecturasDispositivosRelojDetalle
    {
        public int IdDetalle { get; set; }
        public int IdLectura { get; set; }
        public int? CodigoNumero { get; set; }
        public string CodigoString { get; set; } = null!;
        public DateTime Fecha { get; set; }
        public DateTime Hora { get; set; }
        public byte GuardadoEnDb { get; set; }
        public int? CodigoJornada { get; set; }
        public string? ExplicacionError { get; set; }
        public bool EsPrueba { get; set; }
        public long? Serial { get; set; }

        /// <summary>
        /// null! only quiets the compiler; the reference is null until something assigns it, so
        /// check it before use.
        /// </summary>
        public virtual NbeLecturasDispositivosReloj IdLecturaNavigation { get; set; } = null!;
    }
}
