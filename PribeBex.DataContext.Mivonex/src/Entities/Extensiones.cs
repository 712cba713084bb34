/*
 * Holds one extension's id, description and object name, plus two nullable byte flags, Activo and
 * PermanecerCargado, with no linked rows.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class Extensiones
    {
        public string IdExtension { get; set; }
        public string Descripcion { get; set; }
        public string NombreObjeto { get; set; }
        public byte? Activo { get; set; }
        public byte? PermanecerCargado { get; set; }
    }
}
