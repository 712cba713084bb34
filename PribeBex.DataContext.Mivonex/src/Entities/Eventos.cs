/*
 * Records one event with its date, who performed and who authorized it, type and severity codes,
 * descriptions, numeric and text record codes, company, site and transport batch. Every value
 * except IdEvento may be absent.
 */
using System;

#nullable disable

namespace PribeBex.DataContext.Mivonex.Entities
{
    public class Eventos
    {
        public int IdEvento { get; set; }
        public DateTime? Fecha { get; set; }
        public string RealizadoPor { get; set; }
        public int? Tipo { get; set; }
        public int? PeligrosidadEvento { get; set; }
        public string NombreCorto { get; set; }
        public string Descripcion { get; set; }
        public string DetallesUsuario { get; set; }
        public byte? Sistema { get; set; }
        public int? CodigoRegistroNumerico { get; set; }
        public string CodigoRegistroCadena { get; set; }
        public string IdCompania { get; set; }
        public string AutorizadoPor { get; set; }
        public string IdSedeCompania { get; set; }
        public int? IdLoteTransporte { get; set; }
    }
}
