/*
 * Represents one read session from a clock device, with the station, user, date and device serial,
 * plus two byte flags for completion and for saving. Its detail rows point back through IdLectura,
 * and the constructor creates their list empty.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeLecturasDispositivosReloj
    {
        public NbeLecturasDispositivosReloj()
        {
            NbeLecturasDispositivosRelojDetalle = new List<NbeLecturasDispositivosRelojDetalle>();
        }

        public int IdLectura { get; set; }
        public string IdEstacion { get; set; }
        public string IdUsuario { get; set; }
        public DateTime Fecha { get; set; }
        public string SerialDispositivo { get; set; }
        /// <summary>
        /// Completado and GuardadoEnDb are bytes, not bools, so their values are whatever the
        /// writing code stores.
        /// </summary>
        public byte Completado { get; set; }
        public byte GuardadoEnDb { get; set; }

        public virtual ICollection<NbeLecturasDispositivosRelojDetalle> NbeLecturasDispositivosRelojDetalle { get; set; }
    }
}
