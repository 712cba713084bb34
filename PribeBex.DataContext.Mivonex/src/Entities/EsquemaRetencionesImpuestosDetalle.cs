/*
 * Pairs a scheme id with a tax id and an optional percentage, without navigation properties.
 */
#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class EsquemaRetencionesImpuestosDetalle
    {
        public string IdEsquema { get; set; }
        public string IdImpuesto { get; set; }
        public decimal? Porcentaje { get; set; }
    }
}
