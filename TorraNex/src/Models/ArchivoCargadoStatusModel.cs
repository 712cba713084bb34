/*
 * Plain data holders for a connection-test flag and a status string with its message.
 */
namespace TorraNex.Models
{
    public class TestResultModel
    {
        public bool PruebaConexionDbOk { get; set; }

    }

    public class ArchivoCargadoStatusModel
    {
        public string Status { get; set; }
        public string Msg { get; set; }
    }
}
