/*
 * Represents one document row with its number, dates, printing and fiscal-control data, two
 * parallel blocks of resolution fields, and links to its sale, DocumentosUbl records, a
 * DocumentosExtEc record, a contingency period and account movements. Nullable keys such as
 * IdVenta and IdPeriodoContingencia pair with navigations of the same role, so a document can
 * exist without a sale or contingency period. Collection navigations start as empty lists, so on a
 * new instance they are not null unless reassigned.
 */
#nullable disable
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class Documentos
{
    public int IdFactura { get; set; }

    public int? IdVenta { get; set; }

    public int Numero { get; set; }

    public string PrefijoNumero { get; set; }

    /// <summary>
    /// Fecha is non-nullable, so a new instance holds DateTime.MinValue until it is set, unlike the
    /// nullable Dia.
    /// </summary>
    public DateTime Fecha { get; set; }

    public DateTime? Dia { get; set; }

    public int Tipo { get; set; }

    public byte? Reimpreso { get; set; }

    public DateTime? FechaUltimaReImpresion { get; set; }

    public int NumeroImpresiones { get; set; }

    public string UltimoUsuario { get; set; }

    public string PieDocumento { get; set; }

    public string SerialImpresoraFiscal { get; set; }

    public int? NumeroFiscalDia { get; set; }

    public int? Z { get; set; }

    public byte? TieneControl { get; set; }

    public int? NumeroControl { get; set; }

    public string PrefijoNumeroControl { get; set; }

    public string Serie { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int NaturalezaTransaccion { get; set; }

    public string NaturalezaTransaccionS { get; set; }

    public DateTime PeriodoLibro { get; set; }

    public string IdEstacion { get; set; }

    public string EstablecidoManualmentePorElUsuario { get; set; }

    public byte ResolucionActiva { get; set; }

    public string ResolucionNumero { get; set; }

    public DateTime? ResolucionFecha { get; set; }

    public string ResolucionTexto { get; set; }

    /// <summary>
    /// Both bounds are nullable, so either may be missing, and this class does not check that
    /// ResolucionDesde is not above ResolucionHasta.
    /// </summary>
    public int? ResolucionDesde { get; set; }

    public int? ResolucionHasta { get; set; }

    public int? TipoControl { get; set; }

    public string TituloComprobanteFiscal { get; set; }

    public DateTime? SecuenciaVence { get; set; }

    public bool Incluir { get; set; }

    public int? TipoDocumentoControl { get; set; }

    public DateTime? SecuenciaInicia { get; set; }

    public string ResolucionPrefijo { get; set; }

    public string ResolucionClaveAcceso { get; set; }

    public bool DiferirEnvio { get; set; }

    public int? IdPeriodoContingencia { get; set; }

    /// <summary>
    /// Starts a second resolution block whose fields mirror the Resolucion* ones above with a Cf
    /// marker; the two blocks are stored independently and nothing here copies one into the other.
    /// </summary>
    public byte ResolucionCfactiva { get; set; }

    public string ResolucionCfnumero { get; set; }

    public DateTime? ResolucionCffecha { get; set; }

    public int? ResolucionCfdesde { get; set; }

    public int? ResolucionCfhasta { get; set; }

    public DateTime? CfsecuenciaInicia { get; set; }

    public DateTime? CfsecuenciaVence { get; set; }

    public string ResolucionCfprefijo { get; set; }

    public int? NumeroCfcontrol { get; set; }

    public string PrefijoNumeroCfcontrol { get; set; }

    /// <summary>
    /// EsRango and the nullable RangoHasta are separate columns; this type does not require
    /// RangoHasta to be set when EsRango is true.
    /// </summary>
    public bool EsRango { get; set; }

    public int? RangoHasta { get; set; }

    public string NumeroControlCompleto { get; set; }

    public virtual ICollection<DocumentosUbl> DocumentosUbl { get; set; } = new List<DocumentosUbl>();

    public virtual DocumentosExtEc DocumentosExtEc { get; set; }

    public virtual DocumentosUblPeriodosContigencia IdPeriodoContingenciaNavigation { get; set; }

    /// <summary>
    /// Two collections of the same MovimientoCuenta type are two separate relationships, so a
    /// movement can point at a document through either one and each must be read on its own.
    /// </summary>
    public virtual ICollection<MovimientoCuenta> MovimientoCuentaDoc1Navigation { get; set; } = new List<MovimientoCuenta>();

    public virtual ICollection<MovimientoCuenta> MovimientoCuentaDoc2Navigation { get; set; } = new List<MovimientoCuenta>();

    public virtual Ventas IdVentaNavigation { get; set; }
}
