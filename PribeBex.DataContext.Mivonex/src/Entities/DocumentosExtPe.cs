/*
 * Records one of possibly many entries attached to a Documentos row through IdFactura, each with
 * its own IdOperacion, Serie and Numero, whether Sunat accepted it, the Sunat response fields, and
 * optional zipped XML and CDR payloads held as Base64 text.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DocumentosExtPe
{
    public int IdFactura { get; set; }

    public int IdOperacion { get; set; }

    public string Ose { get; set; } = null!;

    public string? RealizadoPor { get; set; }

    public DateTime Fecha { get; set; }

    public int Tipo { get; set; }

    public string Serie { get; set; } = null!;

    public int Numero { get; set; }

    public string? Url { get; set; }

    public bool AceptadaPorSunat { get; set; }

    public string? SunatTicketNumero { get; set; }

    public string? SunatDescription { get; set; }

    public string? SunatNote { get; set; }

    public string? SunatResponsecode { get; set; }

    public string? SunatSoapError { get; set; }

    public bool TieneXml { get; set; }

    /// <summary>
    /// Holds zip content as Base64 text, with TieneXml kept as a separate flag beside it, just as
    /// TieneCdr sits beside CdrZipBase64.
    /// </summary>
    public string? XmlZipBase64 { get; set; }

    public bool TieneCdr { get; set; }

    public string? CdrZipBase64 { get; set; }

    public string? CodigoDeBarras { get; set; }

    public string? CadenaParaCodigoQr { get; set; }

    public string? CodigoHash { get; set; }

    public string? NumeroResolucion { get; set; }

    public virtual Documentos IdFacturaNavigation { get; set; } = null!;
}
