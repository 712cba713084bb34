/*
 * Holds one tier of a commission scheme for a sales route: a starting amount (Desde) and a value
 * that is marked as either a percentage or not. It links back to the scheme and the route.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class EsquemasComisionesVentasBrutasRutas
    {
        public string IdCompania { get; set; }
        public string IdSedeCompania { get; set; }
        public string IdEsquema { get; set; }
        public string IdRuta { get; set; }
        public decimal Desde { get; set; }
        public decimal Valor { get; set; }
        /// <summary>
        /// Only a flag; this class does no calculation with Valor or Desde.
        /// </summary>
        public bool ValorEsPorcentaje { get; set; }
        public bool Activo { get; set; }
        public byte[] Rwvs { get; set; }
        public string ModificadoPor { get; set; }
        public DateTime? ModificadoFecha { get; set; }

        public virtual EsquemasComisiones EsquemasComisiones { get; set; }
        public virtual RutasVenta IdRutaNavigation { get; set; }
    }
}
