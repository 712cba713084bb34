/*
 * Holds one entry read during a device session: a code as a number or as text, a date and time, a
 * saved flag, an error explanation, a test marker and an optional serial. IdLectura links it to
 * its session.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeLecturasDispositivosRelojDetalle
    {
        public int IdDetalle { get; set; }
        public int IdLectura { get; set; }
        public int? CodigoNumero { get; set; }
        public string CodigoString { get; set; }
        /// <summary>
        /// Date and time sit in two DateTime fields, so a caller that needs one instant has to
        /// combine them.
        /// </summary>
        public DateTime Fecha { get; set; }
        public DateTime Hora { get; set; }
        public byte GuardadoEnDb { get; set; }
        public int? CodigoJornada { get; set; }
        public string ExplicacionError { get; set; }
        public bool EsPrueba { get; set; }
        public long? Serial { get; set; }

        public virtual NbeLecturasDispositivosReloj IdLecturaNavigation { get; set; }
    }
}
