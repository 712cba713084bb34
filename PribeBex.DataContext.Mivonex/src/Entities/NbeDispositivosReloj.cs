/*
 * Describes a clock device and how to reach it: a connection mode, a serial port number, a TCP
 * address and port, a user name and a password field.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class NbeDispositivosReloj
    {
        public string IdDispositivo { get; set; }
        public string Descripcion { get; set; }
        public string Id { get; set; }
        public int Tipo { get; set; }
        /// <summary>
        /// Activo is a byte, not a bool, so it can hold values other than 0 and 1.
        /// </summary>
        public byte Activo { get; set; }
        public int ModoConexion { get; set; }
        public int ComNumeroPuerto { get; set; }
        public string TcpDireccionIp { get; set; }
        public int TcpPuerto { get; set; }
        public string NombreUsuario { get; set; }
        public string Clave { get; set; }
        /// <summary>
        /// HorasOffSet is a signed int, so the hour offset can be negative.
        /// </summary>
        public int HorasOffSet { get; set; }
    }
}
