using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Documentos de venta, credito y debito
/// </summary>
public partial class Documentos
{
    /// <summary>
    /// Autonumérico nativo de la tabla.Su valor se obtiene por la función LpaObtenerNumeroTabla
    /// </summary>
    public int IdFactura { get; set; }

    /// <summary>
    /// FK de venta que gener&#243; la factura. Si el documento es manual este campo no tiene valor.
    /// </summary>
    public int? IdVenta { get; set; }

    /// <summary>
    /// N&#250;mero del documento.
    /// </summary>
    public int Numero { get; set; }

    /// <summary>
    /// Prefijo del n&#250;mero del documento.En el mismo formato que TipoDocumento.PrefijoNumero
    /// </summary>
    public string? PrefijoNumero { get; set; }

    /// <summary>
    /// Fecha del documento.Fecha y hora en que el sistema gener&#243; el documento
    /// </summary>
    public DateTime Fecha { get; set; }

    /// <summary>
    /// Día del documento solamente
    /// </summary>
    public DateTime? Dia { get; set; }

    /// <summary>
    /// Tipo de documento.Provisionalmente en el sistema 1=Venta, 2=Devolucion o nota de credito, 3= nota de debito
    /// </summary>
    public int Tipo { get; set; }

    /// <summary>
    /// 1 = El documento fue impreso por un usuario o estación diferente al que acaba de imprimir en este momento
    /// </summary>
    public byte? Reimpreso { get; set; }

    /// <summary>
    /// Fecha en que se reimprimi&#243; el documento por &#250;ltima vez.
    /// </summary>
    public DateTime? FechaUltimaReImpresion { get; set; }

    /// <summary>
    /// N&#250;mero de veces que se ha impreso el documento.Comienza en uno la primera vez que se imprime.
    /// </summary>
    public int NumeroImpresiones { get; set; }

    /// <summary>
    /// &#218;ltimo usuario que imprimi&#243; el documento
    /// </summary>
    public string? UltimoUsuario { get; set; }

    /// <summary>
    /// N&#250;mero del pie del comprobante
    /// </summary>
    public string? PieDocumento { get; set; }

    /// <summary>
    /// Serial de la impresora
    /// </summary>
    public string? SerialImpresoraFiscal { get; set; }

    /// <summary>
    /// Número consecutivo de factura en el dia asignada por el sistema fiscal
    /// </summary>
    public int? NumeroFiscalDia { get; set; }

    /// <summary>
    /// Número de cierre diario asignado por el sistema fiscal
    /// </summary>
    public int? Z { get; set; }

    /// <summary>
    /// Si es 1 el documento es un comprobante fiscal formateado de Ecuador
    /// </summary>
    public byte? TieneControl { get; set; }

    /// <summary>
    /// Numero correlativo de documento de control interno
    /// </summary>
    public int? NumeroControl { get; set; }

    /// <summary>
    /// Prefijo del número de comprobante asignado por el sistema fiscal
    /// </summary>
    public string? PrefijoNumeroControl { get; set; }

    /// <summary>
    /// Identificador de secuencia o lote de los número asignados por el sistema fiscal
    /// </summary>
    public string? Serie { get; set; }

    /// <summary>
    /// Llave autogenerada por row version sql. Esta llave cambia cuando la información se modifica
    /// </summary>
    public byte[] Rwvs { get; set; } = null!;

    /// <summary>
    /// Codigop del usuario que realizo la modificación de los datos.
    /// </summary>
    public string? ModificadoPor { get; set; }

    /// <summary>
    /// Fecha en que se realizo la modificación
    /// </summary>
    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Representación numérica de la transacción del sistema fiscal
    /// </summary>
    public int NaturalezaTransaccion { get; set; }

    /// <summary>
    /// Representación alfabética de la transacción del sistema fiscal
    /// </summary>
    public string? NaturalezaTransaccionS { get; set; }

    /// <summary>
    /// Fecha en la que se registra el comprobante en los libros contables
    /// </summary>
    public DateTime PeriodoLibro { get; set; }

    /// <summary>
    /// Id de la estacion que realizo el registro
    /// </summary>
    public string? IdEstacion { get; set; }

    /// <summary>
    /// Stored as text rather than a flag; no meaning beyond the name is set by this class.
    /// </summary>
    public string? EstablecidoManualmentePorElUsuario { get; set; }

    /// <summary>
    /// Si es 1 el documento pertenece a una resolucion fiscal activa
    /// </summary>
    public byte ResolucionActiva { get; set; }

    /// <summary>
    /// Si tiene un numero el sistema saca la informacion de la tabla TipoDocumentosControl
    /// </summary>
    public string? ResolucionNumero { get; set; }

    /// <summary>
    /// Si tiene una fecha de resolucion el sistema saca la informacion de la tabla TipoDocumentosControl
    /// </summary>
    public DateTime? ResolucionFecha { get; set; }

    /// <summary>
    /// Si tiene un texto propio del documento en el comprobante fiscal el sistema saca la informacion de la tabla TipoDocumentosControl
    /// </summary>
    public string? ResolucionTexto { get; set; }

    /// <summary>
    /// Si el valor no es null, el sistema saca la informacion de la tabla TipoDocumentosControl
    /// </summary>
    public int? ResolucionDesde { get; set; }

    /// <summary>
    /// Si el valor no es null, el sistema saca la informacion de la tabla TipoDocumentosControl
    /// </summary>
    public int? ResolucionHasta { get; set; }

    /// <summary>
    /// Tipo de control interno para el documento
    /// </summary>
    public int? TipoControl { get; set; }

    /// <summary>
    /// Si tiene algo el sistema saca la informacion de la tabla TipoDocumentosControl
    /// </summary>
    public string? TituloComprobanteFiscal { get; set; }

    /// <summary>
    /// Si tiene una fecha el sistema saca la informacion de la tabla TipoDocumentosControl
    /// </summary>
    public DateTime? SecuenciaVence { get; set; }

    /// <summary>
    /// Propiedad de uso actual y reservada para el sistema
    /// </summary>
    public bool Incluir { get; set; }

    /// <summary>
    /// Relacion con los tipos de documentos controlados por los sistemas fiscales
    /// </summary>
    public int? TipoDocumentoControl { get; set; }

    /// <summary>
    /// Fecha desde que la serie es valida, en caso de ser una factura manual el sistema toma la informacion de la tabla TipoDocumentosControl
    /// </summary>
    public DateTime? SecuenciaInicia { get; set; }

    /// <summary>
    /// Prefijo de la resolucion fiscal
    /// </summary>
    public string? ResolucionPrefijo { get; set; }

    /// <summary>
    /// Clave de acceso en el comprobante por contingencia del SRI Ecuador
    /// </summary>
    public string? ResolucionClaveAcceso { get; set; }

    /// <summary>
    /// Si es 1, el documento se puede enviar en cualquier momento, de lo contrario depende de la configuracion de periodos de facturacion
    /// </summary>
    public bool DiferirEnvio { get; set; }

    /// <summary>
    /// Relacion con el periodo de contingencia asignado
    /// </summary>
    public int? IdPeriodoContingencia { get; set; }

    /// <summary>
    /// Si es 1 la resolucion fiscal de control es activa
    /// </summary>
    public byte ResolucionCfactiva { get; set; }

    /// <summary>
    /// Sacado de tipo de documento de control
    /// </summary>
    public string? ResolucionCfnumero { get; set; }

    /// <summary>
    /// Sacado de tipo de documento de control
    /// </summary>
    public DateTime? ResolucionCffecha { get; set; }

    /// <summary>
    /// Sacado de tipo de documento de control
    /// </summary>
    public int? ResolucionCfdesde { get; set; }

    /// <summary>
    /// Sacado de tipo de documento de control
    /// </summary>
    public int? ResolucionCfhasta { get; set; }

    /// <summary>
    /// Sacado de tipo de documento de control
    /// </summary>
    public DateTime? CfsecuenciaInicia { get; set; }

    /// <summary>
    /// Sacado de tipo de documento de control
    /// </summary>
    public DateTime? CfsecuenciaVence { get; set; }

    /// <summary>
    /// Sacado de tipo de documento de control
    /// </summary>
    public string? ResolucionCfprefijo { get; set; }

    /// <summary>
    /// Numero Correlativo de factura interna
    /// </summary>
    public int? NumeroCfcontrol { get; set; }

    /// <summary>
    /// Prefijo usado para los registros internos
    /// </summary>
    public string? PrefijoNumeroCfcontrol { get; set; }

    /// <summary>
    /// Optional one-to-one Ecuador extension row; it shares IdFactura with this document, so there
    /// is at most one per document.
    /// </summary>
    public virtual DocumentosExtEc? DocumentosExtEc { get; set; }

    /// <summary>
    /// Extension rows for this document; the same IdFactura can appear more than once here, unlike
    /// DocumentosExtEc.
    /// </summary>
    public virtual ICollection<DocumentosExt> DocumentosExt { get; set; } = new List<DocumentosExt>();

    /// <summary>
    /// Peru filing rows for this document; a document can hold several, for example one per
    /// operation.
    /// </summary>
    public virtual ICollection<DocumentosExtPe> DocumentosExtPe { get; set; } = new List<DocumentosExtPe>();

    /// <summary>
    /// Electronic filings built from this document; each carries its own send state, attempts and
    /// responses.
    /// </summary>
    public virtual ICollection<DocumentosUbl> DocumentosUbl { get; set; } = new List<DocumentosUbl>();

    /// <summary>
    /// Set only when IdPeriodoContingencia has a value; null means the document is not tied to a
    /// contingency period.
    /// </summary>
    public virtual DocumentosUblPeriodosContigencia? IdPeriodoContingenciaNavigation { get; set; }

    /// <summary>
    /// Account movements that reference this document through their first document key.
    /// </summary>
    public virtual ICollection<MovimientoCuenta> MovimientoCuentaDoc1Navigation { get; set; } = new List<MovimientoCuenta>();

    /// <summary>
    /// Account movements that reference this document through their second document key; keep both
    /// collections when loading all movements of a document.
    /// </summary>
    public virtual ICollection<MovimientoCuenta> MovimientoCuentaDoc2Navigation { get; set; } = new List<MovimientoCuenta>();

    /// <summary>
    /// Null for manual documents, matching IdVenta having no value.
    /// </summary>
    public virtual Ventas? IdVentaNavigation { get; set; }

    /// <summary>
    /// Linked through Serie; null when Serie is empty or has no matching correlative.
    /// </summary>
    public virtual CorrelativoSerie? SerieNavigation { get; set; }
}
