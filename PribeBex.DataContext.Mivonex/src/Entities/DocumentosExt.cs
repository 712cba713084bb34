/*
 * Holds extra data for one Documentos row, linked by IdFactura and resolved back through
 * IdFacturaNavigation. It groups a free text or binary value, fiscal stamping fields, payment
 * fields, a sent-to-customer flag with who and when, and cancellation tracking with a retry count,
 * last response code, outcome, date and receipt bytes.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class DocumentosExt
{
    public int IdFactura { get; set; }

    /// <summary>
    /// Declared non-nullable but starts as null on a new instance, so it must be assigned before
    /// the row is used.
    /// </summary>
    public string Tipo { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    public string? ValorTexto { get; set; }

    public byte[]? ValorBinario { get; set; }

    public Guid? IdentificadorFiscal { get; set; }

    public DateTime? FechaTimbrado { get; set; }

    public DateTime? FechaExpedicion { get; set; }

    public string? Qr { get; set; }

    public string? SelloEmisor { get; set; }

    public string? SelloSat { get; set; }

    public string? CertificadoEmisor { get; set; }

    public string? CertificadoSat { get; set; }

    public string? CadenaOriginal { get; set; }

    public string? LugarExpedicion { get; set; }

    public string? FormaDePago { get; set; }

    public string? MetodoPago { get; set; }

    public string? Regimen { get; set; }

    public string? NumeroCuentaPago { get; set; }

    /// <summary>
    /// Control de envios a clientes
    /// </summary>
    public bool Enviado { get; set; }

    public string? EnviadoPor { get; set; }

    public DateTime? EnviadoFecha { get; set; }

    public int IntentosCancelacion { get; set; }

    public int? RespuestaUltimoIntentoCancelacion { get; set; }

    public bool CanceladoConExito { get; set; }

    public DateTime? FechaCancelacion { get; set; }

    public byte[]? AcuseCancelacion { get; set; }

    public virtual Documentos IdFacturaNavigation { get; set; } = null!;
}
