/*
 * Holds one retention scheme's id and description, with no linked rows.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class EsquemaRetencionesImpuestos
    {
        public string IdEsquema { get; set; }
        public string Descripcion { get; set; }
    }
}
