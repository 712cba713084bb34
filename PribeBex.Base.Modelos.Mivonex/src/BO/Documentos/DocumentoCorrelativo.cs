/*
 * Represents the issued-document row for one sale and document type, loading it from Documentos
 * and optionally numbering it when absent. Cargar reads the sale for its company and site, then
 * looks up the row. When none exists and creation is requested, it builds a Correlativo for the
 * same type on series DEF. It hands this instance over through
 * EstablecerCorrelativoDocumentoFiscal and reloads the row if that succeeds. Every field getter
 * except Serie returns null unless a row was found.
 */
using System;
using System.Linq;
using PribeBex.Base.Interfaces;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Tipos;
using PribeBex.Base.Tipos.Documentos;
using PribeBex.DataContext.Mivonex.Entities;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.BO.Documentos
{
    public class DocumentoCorrelativo : ObjetoNegocioMivonexCompaniaBase, IConsumeBaseDeDatos
    {
        protected DataContext.Mivonex.Entities.Documentos _EntidadDocumento;

        public DocumentoCorrelativo(MivonexContext context, Compania compania, int codigoVenta, TiposDocumentosCorrelativo tipo, bool crearSiNoExiste) : base(compania)
        {
            Tipo = tipo;
            CodigoVenta = codigoVenta;
            Cargar(context, crearSiNoExiste);
        }

        public int? Codigo
        {
            get
            {
                return TieneCampos() ? _EntidadDocumento.IdFactura : null;
            }
        }

        private bool TieneCampos()
        {
            return CargadoOk && !EsNuevo;
        }

        public int CodigoVenta { get; }

        public string PieDocumento
        {
            get => TieneCampos() ? _EntidadDocumento.PieDocumento : null;
        }

        public int? NumeroDocumento
        {
            get
            {
                return TieneCampos() ? _EntidadDocumento.Numero : null;
            }
        }

        public string PrefijoNumero
        {
            get
            {
                return TieneCampos() ? _EntidadDocumento.PrefijoNumero : null;
            }
        }

        public DateTime? Fecha
        {
            get
            {
                return TieneCampos() ? _EntidadDocumento.Fecha : null;
            }
        }


        public string SerialImpresoraFiscal
        {
            get { return TieneCampos() ? _EntidadDocumento.SerialImpresoraFiscal : null; }
        }

        public int? NumeroFiscalDia
        {
            get { return TieneCampos() ? _EntidadDocumento.NumeroFiscalDia : null; }
        }

        public int? Z
        {
            get { return TieneCampos() ? _EntidadDocumento.Z : null; }
        }

        public int? NumeroControl
        {
            get { return TieneCampos() ? _EntidadDocumento.NumeroControl : null; }
        }

        public string PrefijoNumeroControl
        {
            get { return TieneCampos() ? _EntidadDocumento.PrefijoNumeroControl : null; }
        }

        /// <summary>
        /// Without a row this falls back to DEF, the same default series Correlativo uses.
        /// </summary>
        public string Serie { get => TieneCampos() ? _EntidadDocumento.Serie : "DEF"; }

        public bool EsNuevo { get; private set; } = false;

        public bool TieneCorrelativo { get; private set; }

        public TiposDocumentosCorrelativo Tipo { get; }

        public string CodigoCompania { get; protected set; }

        public string CodigoSede { get; protected set; }

        private void CargarEntidad(MivonexContext context, int TipoDoc)
        {
            _EntidadDocumento = context.Documentos.FirstOrDefault(X => X.IdVenta == CodigoVenta && X.Tipo == TipoDoc);
        }

        public void Cargar(MivonexContext context, bool crearSiNoExiste)
        {
            CargadoOk = false;
            EsNuevo = false;
            TieneCorrelativo = false;

            var TipoDoc = (int)Tipo;

            // Single throws if no sale, or more than one, has this code, so Cargar stops there
            // instead of continuing without company codes.
            var Venta = context.Ventas.Single(v => v.IdVenta == CodigoVenta);
            CodigoCompania = Venta.IdCompania;
            CodigoSede = Venta.IdSedeCompania;

            CargarEntidad(context, TipoDoc);
            EsNuevo = _EntidadDocumento == null;
            // After loading, TieneCorrelativo is always the inverse of EsNuevo.
            TieneCorrelativo = _EntidadDocumento != null;
            CargadoOk = true;

            // CargadoOk is already true at this point, so the test depends on EsNuevo and
            // crearSiNoExiste. The Correlativo is built with the base Compania, not the company
            // codes read from the sale.
            if (CargadoOk && EsNuevo && crearSiNoExiste)
            {
                //realizamos un new para que genere el correlativo en caso de que no exista
                var correlativo = new Correlativo(context, Compania, Tipo);

                if (correlativo.EstablecerCorrelativoDocumentoFiscal(this))
                {
                    //Culminado se llama a la carga de la entidad porque pudo haber cambiado el número
                    TipoDoc = (int)Tipo;
                    // Re-queried so that EsNuevo and TieneCorrelativo reflect any row stored
                    // during numbering.
                    CargarEntidad(context, TipoDoc);
                    EsNuevo = _EntidadDocumento == null;
                    TieneCorrelativo = _EntidadDocumento != null;
                }
            }
        }

        public bool CargadoOk { get; set; }
    }
}
