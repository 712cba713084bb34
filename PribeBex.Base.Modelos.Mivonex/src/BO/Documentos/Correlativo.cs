/*
 * Manages a numbering sequence stored as one Correlativo row per company, site, series and
 * document type, and supplies the number and prefix given to fiscal documents. Constructing an
 * instance sets the series and decides whether an invoice, credit-note or debit-note sequence also
 * needs a nested CorrelativoControl. It then loads its row, creating and saving the row if absent.
 * EstablecerCorrelativoDocumentoFiscal attaches the document being numbered. EstablecerNuevosDatos
 * reloads the rows for the chosen series and picks stored or caller-supplied values according to
 * the manual flag. GuardarNuevosDatos then advances the stored counters and adds the
 * issued-document row.
 */
using System.Data.SqlTypes;
using System.Linq;
using PribeBex.Base.Interfaces;
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Datos.Mivonex;
using PribeBex.Base.Modelos.Mivonex.Res;
using PribeBex.Base.Tipos;
using PribeBex.Base.Tipos.Documentos;
using PribeBex.DataContext.Mivonex.Entities;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.BO.Documentos
{
    public partial class Correlativo : ObjetoNegocioMivonexCompaniaBase, IConsumeBaseDeDatos
    {
        /// <summary>
        /// Created lazily, through ??=, on the first read of the property below.
        /// </summary>
        SemaforoConcurrencia _SemaforoConcurrencia;
        public SemaforoConcurrencia SemaforoConcurrencia => _SemaforoConcurrencia ??= new SemaforoConcurrencia();


        #region Titulos

        /// <summary>
        /// Maps a sequence type to its full display title from the Texto resources. A control
        /// sequence gets the control-number title whatever Tipo is. Any type not listed returns
        /// null, which DocumentoCorrelativoExistente.Etiqueta then renders as a bare colon.
        /// </summary>
        public static string TituloCorrelativo(TiposDocumentosCorrelativo Tipo, bool EsControl)
        {
            if (EsControl)
            {
                return Texto.CorTituloNControl;
            }

            switch (Tipo)
            {
                case TiposDocumentosCorrelativo.Facturas:
                    return Texto.CorTituloFactura;
                case TiposDocumentosCorrelativo.NotaEntrega:
                    return Texto.CorTituloNe;
                case TiposDocumentosCorrelativo.Presupuestos:
                    return Texto.CorTituloPres;
                case TiposDocumentosCorrelativo.Pedidos:
                    return Texto.CotTituloPedido;
                case TiposDocumentosCorrelativo.NotasCredito:
                    return Texto.CorTituloNCre;
                case TiposDocumentosCorrelativo.NotasDebito:
                    return Texto.CorTituloNDeb;
                case TiposDocumentosCorrelativo.NotasDebitoCuenta:
                    return Texto.CorTituloNDebC;
                case TiposDocumentosCorrelativo.NotasCreditoCuenta:
                    return Texto.CorTituloNCreC;
                case TiposDocumentosCorrelativo.Recibos:
                    return Texto.CorTituloCheque;
                case TiposDocumentosCorrelativo.ComprobanteEgreso:
                    return Texto.CorTituloEgreso;
                case TiposDocumentosCorrelativo.Devoluciones:
                    return Texto.CotTituloDevolucion;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Short-form counterpart of TituloCorrelativo with the same rules: EsControl wins over
        /// Tipo, and unlisted types give null. DocumentoCorrelativoExistente.TituloReducido puts
        /// this text in front of the formatted number.
        /// </summary>
        public static string TituloCorrelativoReducido(TiposDocumentosCorrelativo Tipo, bool EsControl)
        {
            if (EsControl)
            {
                return Texto.CorTituloNControl;
            }

            switch (Tipo)
            {
                case TiposDocumentosCorrelativo.Facturas:
                    return Texto.CorTituloFacturaRed;

                case TiposDocumentosCorrelativo.NotaEntrega:
                    return Texto.CorTituloNeRed;

                case TiposDocumentosCorrelativo.Presupuestos:
                    return Texto.CorTituloPresRed;

                case TiposDocumentosCorrelativo.Pedidos:
                    return Texto.CotTituloPedidoRed;

                case TiposDocumentosCorrelativo.NotasCredito:
                    return Texto.CorTituloNCreRed;

                case TiposDocumentosCorrelativo.NotasDebito:
                    return Texto.CorTituloNDebRed;

                case TiposDocumentosCorrelativo.NotasDebitoCuenta:
                    return Texto.CorTituloNDebCRed;

                case TiposDocumentosCorrelativo.NotasCreditoCuenta:
                    return Texto.CorTituloNCreCRed;

                case TiposDocumentosCorrelativo.Recibos:
                    return Texto.CorTituloChequeRed;

                case TiposDocumentosCorrelativo.ComprobanteEgreso:
                    return Texto.CorTituloEgresoRed;

                case TiposDocumentosCorrelativo.Devoluciones:
                    return Texto.CotTituloDevolucionRed;


                default:
                    return null;
            }
        }

        #endregion



        #region Tipo y control

        /// <summary>
        /// Only CorrelativoControl overrides this to true. It is read from the base constructor
        /// through SetTipo; that works because the override returns a constant and depends on no
        /// subclass field.
        /// </summary>
        protected virtual bool EsControl { get => false; }

        protected TiposDocumentosControl _TipoDocumentoControl;

        public TiposDocumentosControl TipoDocumentoControl => _TipoDocumentoControl;

        /// <summary>
        /// Decides the sequence's role, and only invoices, credit notes and debit notes take part.
        /// A control instance of those types gets ControlNumeroFacturaFiscal as its row id. A plain
        /// instance is flagged so that SetTipo builds its control sequence. Every other type leaves
        /// TipoDocumentoControl at its default and Control null.
        /// </summary>
        protected void EstablecerDocumentoControl()
        {
            bool CorrelativoRequiereDeControl = GetTipo() == TiposDocumentosCorrelativo.Facturas ||
                    GetTipo() == TiposDocumentosCorrelativo.NotasCredito ||
                    GetTipo() == TiposDocumentosCorrelativo.NotasDebito;



            if (CorrelativoRequiereDeControl)
            {
                if (EsControl)
                {
                    _TipoDocumentoControl = TiposDocumentosControl.ControlNumeroFacturaFiscal;
                }
                else
                {
                    _CorrelativoRequiereDeControl = true;
                }
            }
        }

        public string Serie { get; set; }

        bool _CorrelativoRequiereDeControl = false;
        TiposDocumentosCorrelativo _Tipo;
        public TiposDocumentosCorrelativo GetTipo() => _Tipo;
        /// <summary>
        /// Must run after Serie is assigned, because the nested CorrelativoControl is built with
        /// the current series. That nested constructor re-enters this method, but with EsControl
        /// true it never sets the flag, so nesting stops at one level.
        /// </summary>
        protected void SetTipo(MivonexContext context, TiposDocumentosCorrelativo value)
        {
            _Tipo = value;
            EstablecerDocumentoControl();

            if (_CorrelativoRequiereDeControl)
            {
                _Control = new CorrelativoControl(context, Compania, _Tipo, Serie);
            }
        }


        /// <summary>
        /// Order matters: first Serie, then the type (which may create and load the control
        /// sequence), then this instance's own row. Example: a Facturas sequence on series DEF
        /// loads or creates its own row and, through Control, the control-number row for DEF.
        /// </summary>
        public Correlativo(MivonexContext context, Compania compania, TiposDocumentosCorrelativo tipo, string serie = "DEF") : base(compania)
        {
            Serie = serie;
            SetTipo(context, tipo);
            Cargar(context);
        }


        public bool RequierePieDocumento { get; set; } = true;


        /// <summary>
        /// True only for non-control Facturas, NotasCredito and NotasDebito sequences, which are
        /// the ones SetTipo gave a Control.
        /// </summary>
        public bool RequiereControl => Control != null;

        CorrelativoControl _Control = null;
        public CorrelativoControl Control
        {
            get => _Control;
        }

        public string CodigoUsuario { get; protected set; } = null;

        #endregion

        #region Campos

        public DataContext.Mivonex.Entities.Correlativo Entidad { get; private set; }

        /// <summary>
        /// With no row loaded this reports true, so the row created in Cargar is passed EsManual =
        /// true. Once a row exists, only Manual == 1 counts as manual, and a null Manual counts as
        /// automatic.
        /// </summary>
        public bool EsManual => TieneCampos() ? (Entidad.Manual ?? 0) == 1 : true;

        /// <summary>
        /// Loads the row and, if none exists, creates it through Factory, saves at once and reads
        /// it back. From then on, Entidad and CargadoOk reflect the stored row.
        /// </summary>
        void Cargar(MivonexContext context)
        {
            bool Guardar = false;

            CargarEntidad(context);

            if (Entidad == null)
            {
                Entidad = Factory.NuevoCorrelativo(Compania.CodigoCompania, Compania.CodigoSede, Serie, GetTipo(), TipoDocumentoControl, EsControl, EsManual);

                context.Set<DataContext.Mivonex.Entities.Correlativo>().Add(Entidad);
                Guardar = true;
            }

            if (Guardar)
            {
                // SaveChanges also commits any other changes pending in the same context.
                context.SaveChanges();
                CargarEntidad(context);
            }
        }

        /// <summary>
        /// Reads the stored sequence row of this company, site, series and document (or control) type.
        /// </summary>
        internal void CargarEntidad(MivonexContext context)
        {
            // Control sequences are keyed by the control type rather than the document type. So
            // invoices, credit notes and debit notes on one series all read and advance the same
            // control-number row.
            int idDocumento = EsControl ? (int)TipoDocumentoControl : (int)GetTipo();
            Entidad = context.Correlativo.FirstOrDefault(c => c.IdDocumento == idDocumento && c.Serie == Serie &&
                c.IdCompania == Compania.CodigoCompania && c.IdSedeCompania == Compania.CodigoSede);
            CargadoOk = Entidad != null;
        }

        private bool TieneCampos()
        {
            return CargadoOk;
        }

        /// <summary>
        /// Gives 0 when no row is loaded, whereas the prefix and control getters give null in that
        /// case.
        /// </summary>
        public int? CampoNumeroDoc => TieneCampos() ? Entidad.Correlativo1 : 0;

        /// <summary>
        /// Read through the nested control sequence; null when this row is not loaded or there is
        /// no Control.
        /// </summary>
        public int? CampoNumeroControl => TieneCampos() && RequiereControl ? Control.CampoNumeroDoc : null;

        public string CampoPrefijoDoc => TieneCampos() ? Entidad.Prefijo : null;

        public string CampoPrefijoControl => TieneCampos() && RequiereControl ? Control.CampoPrefijoDoc : null;
        #endregion


        #region Valores nuevos

        private int? _nuevoNumeroDoc = null;
        private int? _nuevoNumeroControl = null;

        private string _nuevoPrefijoDoc = "";

        private string _nuevoPrefijoControl = "";

        private string _nuevaSerie = null;
        private bool _NuevosDatosGuardados = false;


        public int? NuevoNumeroDoc => _nuevoNumeroDoc;

        public int? NuevoNumeroControl => _nuevoNumeroControl;

        public string NuevoPrefijoDoc => _nuevoPrefijoDoc;

        public string NuevoPrefijoControl => _nuevoPrefijoControl;

        public string NuevaSerie => _nuevaSerie;

        public string NuevoPieDocumento { get; set; }


        /// <summary>
        /// Re-reads both rows for the current Serie and copies their stored numbers and prefixes in
        /// as the pending values. It also clears the footer and always returns true.
        /// </summary>
        private bool RecargarNuevosDatos(MivonexContext context)
        {
            CargarEntidades(context);

            _nuevoNumeroDoc = CampoNumeroDoc;
            _nuevaSerie = Serie;
            _nuevoPrefijoDoc = CampoPrefijoDoc;

            NuevoPieDocumento = null;

            if (RequiereControl)
            {
                _nuevoNumeroControl = CampoNumeroControl;
                _nuevoPrefijoControl = CampoPrefijoControl;
            }
            else
            {
                _nuevoNumeroControl = null;
                _nuevoPrefijoControl = null;
            }

            return true;
        }

        /// <summary>
        /// Only non-control sequences act; a control instance returns false without touching
        /// anything. Serie is switched on both this instance and Control before reloading, so the
        /// rows of the new series are the ones read. The caller's number and prefix replace the
        /// stored ones only where that sequence is manual.
        /// </summary>
        public bool EstablecerNuevosDatos(MivonexContext context, int NuevoNumeroDoc, int NuevoNumeroControl, string NuevoPrefijoDoc, string NuevoPrefijoControl, string NuevoPieDocumento, string NuevaSerie)
        {

            bool b = false;
            if (!EsControl)
            {
                Serie = NuevaSerie;
                if (RequiereControl) Control.Serie = NuevaSerie;
                if (RecargarNuevosDatos(context))
                {
                    // Assigned after the reload because RecargarNuevosDatos clears the footer.
                    this.NuevoPieDocumento = NuevoPieDocumento;

                    if (EsManual)
                    {
                        _nuevoNumeroDoc = NuevoNumeroDoc;
                        _nuevoPrefijoDoc = NuevoPrefijoDoc;
                    }

                    if (RequiereControl && Control.EsManual)
                    {
                        _nuevoNumeroControl = NuevoNumeroControl;
                        _nuevoPrefijoControl = NuevoPrefijoControl;
                    }


                    // The result is that of GuardarNuevosDatos, which always returns true.
                    b = GuardarNuevosDatos(context);
                }
            }
            return b;

        }

        private void CargarEntidades(MivonexContext context)
        {
            CargarEntidad(context);
            if (RequiereControl)
            {
                Control.CargarEntidad(context);
            }
        }

        /// <summary>
        /// Reloads the rows again, then stores each next number as the number just used plus one.
        /// Manual example: the caller gave 150, so the row becomes 151. Automatic example: the row
        /// held 42, which was copied into NuevoNumeroDoc, and the row becomes 43. Changes stay
        /// pending in the context unless the receivables branch below saves.
        /// </summary>
        private bool GuardarNuevosDatos(MivonexContext context)
        {
            CargarEntidades(context);

            if (EsManual)
            {
                Entidad.Correlativo1 = _nuevoNumeroDoc + 1;
                Entidad.Prefijo = _nuevoPrefijoDoc;

                // In the manual branch the control row gets its pending number plus one. That
                // pending number is the caller's value only when the control is manual; otherwise
                // it is the stored control number.
                if (RequiereControl)
                {
                    Control.Entidad.Correlativo1 = _nuevoNumeroControl + 1;
                    Control.Entidad.Prefijo = _nuevoPrefijoControl;

                }
            }
            else
            {
                Entidad.Correlativo1 = Entidad.Correlativo1 + 1;

                // An automatic document sequence can still have a manual control, which takes the
                // caller's control number and prefix.
                if (RequiereControl && Control.EsManual)
                {
                    Control.Entidad.Correlativo1 = _nuevoNumeroControl + 1;
                    Control.Entidad.Prefijo = _nuevoPrefijoControl;
                }
                else if (RequiereControl)
                {
                    Control.Entidad.Correlativo1 = Control.Entidad.Correlativo1 + 1;
                }
            }

            //Si asignamos un correlativo a un documento fiscal hay que guardarlo en la salida de documentos
            if (this.DocumentoFiscal != null)
            {
                // Builds the issued-document row from this instance, whose pending numbers,
                // prefixes and footer were set by EstablecerNuevosDatos, and queues it for
                // insertion.
                DataContext.Mivonex.Entities.Documentos Documento = Factory.NuevoDocumentoFiscal(this, context);
                context.Set<DataContext.Mivonex.Entities.Documentos>().Add(Documento);

                // Only invoices, credit notes and delivery notes are linked to a receivables
                // movement. The lookup takes the CXCOBRAR entry whose origin matches this type and
                // whose code equals the sale's code.
                if ((GetTipo() == TiposDocumentosCorrelativo.Facturas || GetTipo() == TiposDocumentosCorrelativo.NotasCredito || GetTipo() == TiposDocumentosCorrelativo.NotaEntrega))
                {
                    var Origen = Cuentas.CX.Constantes.OrigenCuentaDesdeCorrelativoDocumento(GetTipo());
                    var CuentaCobrar = context.MovimientoCuenta.FirstOrDefault(X => X.IdCuenta == "CXCOBRAR" && X.IdOrigenMovimientoCuenta == Origen &&
                                                X.CodigoOrigen == DocumentoFiscal.CodigoVenta);
                    if (CuentaCobrar != null)
                    {
                        // Saved before Documento.IdFactura is read, so a key assigned on insert is
                        // available; this also commits the counter updates above. The Doc1 and
                        // Doc2 edits that follow remain pending until a later save.
                        context.SaveChanges();

                        if (GetTipo() is TiposDocumentosCorrelativo.Facturas or TiposDocumentosCorrelativo.NotaEntrega or TiposDocumentosCorrelativo.NotasCredito)
                        {
                            //guardamos el ultimo documento creado y desplazamos el anterior
                            CuentaCobrar.Doc2 = CuentaCobrar.Doc1;
                            // Keeps the two most recent documents: the previous Doc1 moves to Doc2
                            // and the new id takes Doc1, so the older Doc2 is dropped.
                            CuentaCobrar.Doc1 = Documento.IdFactura;
                        }
                    }
                }
            }

            return true;
        }

        #endregion

        #region Documento Fiscal

        public DocumentoCorrelativo DocumentoFiscal => _documentoFiscal;
        DocumentoCorrelativo _documentoFiscal = null;

        public bool CargadoOk { get; set; } = false;

        /// <summary>
        /// Attaches the document to be numbered, which GuardarNuevosDatos later turns into an
        /// issued-document row. An existing document returns true at once. A new one returns
        /// whatever DialogoNuevoCorrelativo gives, and that method returns false.
        /// </summary>
        public bool EstablecerCorrelativoDocumentoFiscal(DocumentoCorrelativo Documento)
        {
            _documentoFiscal = Documento;


            bool ok;
            if (DocumentoFiscal.EsNuevo)
            {
                ok = DialogoNuevoCorrelativo();
            }
            else
            {
                ok = true;
            }
            return ok;
        }

        private bool DialogoNuevoCorrelativo()
        {
            return false;
        }

        #endregion

    }
}
