/*
 * Finds the fiscal document already issued for a sale and wraps it in a
 * DocumentoCorrelativoExistente, or returns null. It loads the sale without tracking, with its
 * documents, their UBL data and contingency periods. It then picks a credit note or an
 * invoice/debit note from the sign of GranTotal and the reverso flag. When the control number has
 * a positive segment and a sequence, it fills the sequence's fallback type and segment if missing.
 * It also copies the access key from the matching CorrelativoNumerosControl row into ClaveTecnica.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Tipos.Documentos;
using PribeBex.DataContext.Mivonex.EntitiesInv;

using Microsoft.EntityFrameworkCore;

using System;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using PribeBex.Base.Modelos.Mivonex.Res.DocumentoCorrelativoExistente;
namespace PribeBex.Base.Modelos.Mivonex.BO.Documentos
{
    
    /// <summary>
    /// Fachada de documentacion fiscal internacional
    /// </summary>
    public class DocumentoFiscal
    {
        public static async Task<DocumentoCorrelativoExistente> FuncionContexto_TieneDocumentoFiscal(MivonexInvContext contextoDb, int codigoVenta,  bool reverso, CancellationToken cancellationToken = default)
        {

            var tipoFactura = (int)TiposDocumentosCorrelativo.Facturas;
            var tipoNotaCredito = (int)TiposDocumentosCorrelativo.NotasCredito;
            var tipoNotaDebito = (int)TiposDocumentosCorrelativo.NotasDebito;
            // Filters by IdVenta only. A missing sale and a sale without documents both return
            // null at the next check.
            var venta = await contextoDb.Ventas.AsNoTracking().Include(v => v.Documentos).ThenInclude(u => u.DocumentosUbl).Include(p => p.Documentos).ThenInclude(r => r.IdPeriodoContingenciaNavigation).FirstOrDefaultAsync(a => a.IdVenta == codigoVenta, cancellationToken);

            if (!(venta?.Documentos?.Any() ?? false))
            {
                return null;
            }


            // Examples: without reverso, GranTotal 100 picks an invoice or debit note and
            // GranTotal -100 picks a credit note. With reverso the choice flips. GranTotal 0
            // counts as positive. The first match in loaded order wins.
            var documentoExistente = reverso
                ? venta.GranTotal >= 0 ? venta.Documentos.FirstOrDefault(d => d.Tipo == tipoNotaCredito)
                                                              : venta.Documentos.FirstOrDefault(d => d.Tipo == tipoFactura || d.Tipo == tipoNotaDebito)
                : venta.GranTotal < 0 ? venta.Documentos.FirstOrDefault(d => d.Tipo == tipoNotaCredito)
                                                              : venta.Documentos.FirstOrDefault(d => d.Tipo == tipoFactura || d.Tipo == tipoNotaDebito);
            if (documentoExistente is null)
            {
                return null;
            }

            var documentoCorrelativoExistente = new DocumentoCorrelativoExistente(documentoExistente);

            // A segment of 0 or null, or a missing sequence, skips the key lookup and returns the
            // wrapper as built.
            if ((documentoCorrelativoExistente?.NumeroControl?.Segmento ?? 0) > 0 && documentoCorrelativoExistente.NumeroControlCF.Secuencia is not null)
            {
                var secuenciaDocumento = documentoCorrelativoExistente.NumeroControlCF.Secuencia;

                // The ??= style assignment stores the document's own type on the sequence only
                // when no fallback was set, so later readers of the sequence see the same value
                // used here.
                var tipoDocumentoCorrelativo = secuenciaDocumento.TipoDocumentoFallback ?? (secuenciaDocumento.TipoDocumentoFallback = documentoCorrelativoExistente.Tipo);

                // Same pattern for the segment. A null segment is queried as 0.
                var segmentoControlPuntero = secuenciaDocumento.SegmentoFallBack ?? (secuenciaDocumento.SegmentoFallBack = documentoCorrelativoExistente.NumeroControl.Segmento) ?? 0;

                var resolucion = documentoCorrelativoExistente.NumeroControlCF.Secuencia.Resolucion;
                var punteroDocumentoInt = (int)tipoDocumentoCorrelativo;

                // The row must match the resolution, the document type as int, and the segment.
                var parametrosCorrelativo = await contextoDb.CorrelativoNumerosControl.FirstOrDefaultAsync(d => d.ResolucionNumero == resolucion &&
                                                        d.IdDocumento == punteroDocumentoInt && d.IdSegmento == segmentoControlPuntero, cancellationToken);

                if (parametrosCorrelativo is not null)
                {
                    // Without a matching row ClaveTecnica keeps whatever the wrapper already held.
                    documentoCorrelativoExistente.NumeroControlCF.Secuencia.ClaveTecnica = parametrosCorrelativo.ClaveAcceso;
                }
            }



            return documentoCorrelativoExistente;
        }





    }
}
