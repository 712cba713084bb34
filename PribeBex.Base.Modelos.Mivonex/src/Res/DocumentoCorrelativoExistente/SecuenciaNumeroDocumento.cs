/*
 * Authorization range for a control number: numeric bounds, validity dates, resolution text,
 * technical key, and fallback type and segment. It is filled from a document only when that
 * document's resolution is active.
 */
using System;
using PribeBex.Base.Tipos.Documentos;

namespace PribeBex.Base.Modelos.Mivonex.Res.DocumentoCorrelativoExistente
{
    public class SecuenciaNumeroDocumento
    {
        public int Desde { get; set; }
        public int Hasta { get; set; }
        public DateTime? Fecha { get; set; }
        public DateTime? SecuenciaDesde { get; set; }
        public DateTime? SecuenciaHasta { get; set; }
        public string Resolucion { get; set; }
        public string ClaveTecnica { get; set; }

        public TiposDocumentosCorrelativo? TipoDocumentoFallback { get; set; }
        public int? SegmentoFallBack { get; set; }
    }
}
