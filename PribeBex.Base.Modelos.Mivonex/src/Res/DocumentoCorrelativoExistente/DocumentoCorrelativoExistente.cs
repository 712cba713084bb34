/*
 * Read-only snapshot of an issued-document entity for display. It holds the formatted document
 * number, the control number and the CF control number, each control number with an optional
 * authorization range. It also holds the date, footer, deferred-send flag and contingency period.
 * The constructor copies everything from the entity, and a null entity leaves all properties at
 * their defaults. Titles come from the static Correlativo helpers, always asked for as non-control
 * types.
 */
using System;
using System.Linq;
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.Base.Modelos.Mivonex.BO.Documentos;
using PribeBex.Base.Tipos;
using PribeBex.Base.Tipos.Documentos;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace PribeBex.Base.Modelos.Mivonex.Res.DocumentoCorrelativoExistente
{
    public class DocumentoCorrelativoExistente
    {
        public DateTime Fecha { get; set; }

        public NumeroDocumento NumeroDocumento { get; set; }
        public NumeroDocumento NumeroControl { get; set; }

        public NumeroDocumento NumeroControlCF { get; set; }
        public TiposDocumentosCorrelativo Tipo { get; set; }

        public string PieDocumento { get; set; }

        /// <summary>
        /// Full title followed by a colon; an unmapped type gives a bare colon.
        /// </summary>
        public string Etiqueta => $"{Correlativo.TituloCorrelativo(Tipo, false)}:";

        public string TituloReducido => $"{Correlativo.TituloCorrelativoReducido(Tipo, false)} {NumeroDocumento?.NumeroString}";

        public bool DiferirEnvio { get; set; }

        public string TituloCF { get; set; }

        public int CodigoRegistro { get; set; }

        public RangoFechas PeriodoContingencia { get; set; }

        /// <summary>
        /// Tests the control number's Segmento, which holds the entity's TipoControl. Both control
        /// numbers share that value, so this is true whenever TipoControl is set.
        /// </summary>
        public bool TieneCF => NumeroControl?.Segmento != null;
        
        public DocumentoCorrelativoExistente(Documentos entidad)
        {
            if (entidad != null)
            {
                CodigoRegistro = entidad.IdFactura;

                NumeroDocumento = new NumeroDocumento
                {
                    Numero = entidad.Numero,
                    Prefijo = entidad.PrefijoNumero,
                };

                // Both control numbers take the Uuid of the first related UBL document, or null
                // when there is none.
                NumeroControl = new NumeroDocumento
                {
                    Numero = entidad.NumeroControl,
                    Prefijo = entidad.PrefijoNumeroControl,
                    Segmento = entidad.TipoControl,
                    Uuid = entidad.DocumentosUbl.FirstOrDefault()?.Uuid,
                };


                NumeroControlCF = new NumeroDocumento
                {
                    Numero = entidad.NumeroCfcontrol,
                    Prefijo = entidad.PrefijoNumeroCfcontrol,
                    Segmento = entidad.TipoControl,
                    Uuid = entidad.DocumentosUbl.FirstOrDefault()?.Uuid
                };

                DiferirEnvio = entidad.DiferirEnvio;

                // Authorization details are attached only when the flag equals 1. A missing Desde
                // or Hasta becomes 0, and a missing control type becomes enum value 0.
                if (entidad.ResolucionActiva == 1)
                {
                    NumeroControl.Secuencia = new SecuenciaNumeroDocumento
                    {
                        Fecha = entidad.ResolucionFecha,
                        Desde = entidad.ResolucionDesde ?? 0,
                        Hasta = entidad.ResolucionHasta ?? 0,
                        Resolucion = entidad.ResolucionNumero,
                        SecuenciaDesde = entidad.SecuenciaInicia,
                        SecuenciaHasta = entidad.SecuenciaVence,
                        TipoDocumentoFallback = (TiposDocumentosCorrelativo?)(entidad.TipoDocumentoControl ?? 0),
                        SegmentoFallBack = entidad.TipoControl,
                        ClaveTecnica = entidad.ResolucionClaveAcceso
                    };
                }

                // Same shape as above but read from the CF columns. The fallback type, the segment
                // and the technical key still come from the shared columns.
                if (entidad.ResolucionCfactiva == 1)
                {
                    NumeroControlCF.Secuencia = new SecuenciaNumeroDocumento
                    {
                        Fecha = entidad.ResolucionCffecha,
                        Desde = entidad.ResolucionCfdesde ?? 0,
                        Hasta = entidad.ResolucionCfhasta ?? 0,
                        Resolucion = entidad.ResolucionCfnumero,
                        SecuenciaDesde = entidad.CfsecuenciaInicia,
                        SecuenciaHasta = entidad.CfsecuenciaVence,
                        TipoDocumentoFallback = (TiposDocumentosCorrelativo?)(entidad.TipoDocumentoControl ?? 0),
                        SegmentoFallBack = entidad.TipoControl,
                        ClaveTecnica = entidad.ResolucionClaveAcceso
                    };

                }

                Tipo = (TiposDocumentosCorrelativo)entidad.Tipo;
                Fecha = entidad.Fecha;

                PieDocumento = entidad.PieDocumento;

                TituloCF = entidad.TituloComprobanteFiscal;

                // The contingency period is set only when the navigation is present; otherwise it
                // stays null.
                if (entidad.IdPeriodoContingenciaNavigation!= null)
                {
                    PeriodoContingencia = new RangoFechas(entidad.IdPeriodoContingenciaNavigation.Desde, entidad.IdPeriodoContingenciaNavigation.Hasta);
                }
            }
        }
        /// <summary>
        /// If NumeroDocumento has no Numero, its ToString falls back to the type name. If
        /// NumeroDocumento itself is null, the text ends after the label.
        /// </summary>
        public override string ToString() => $"{Etiqueta} {NumeroDocumento}";
    }
}
