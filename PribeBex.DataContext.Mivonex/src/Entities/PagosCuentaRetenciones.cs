/*
 * Stores one withholding voucher line against a supplier. It holds the XML code and type, the
 * withholding concept, base, percentage, withheld amount and subtrahend. It also keeps the voucher
 * numbering, the period and document references, and the cancellation state. The
 * MovimientosCuentaRetenciones collection gathers the account movements linked to this
 * withholding.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PagosCuentaRetenciones
{
    public int IdPagoRetencion { get; set; }

    public int CodigoParaXml { get; set; }

    public int TipoXml { get; set; }

    public string? IdConceptoRetencionIsrl { get; set; }

    public decimal Base { get; set; }

    public decimal Porcentaje { get; set; }

    public decimal MontoRetencion { get; set; }

    public decimal Sustraendo { get; set; }

    /// <summary>
    /// The numeric correlative and CorrelativoString are separate members, and this class does not
    /// keep the two in step.
    /// </summary>
    public int ComprobanteCorrelativoNumero { get; set; }

    public string? CorrelativoString { get; set; }

    public string? Concepto { get; set; }

    public DateTime FechaComprobante { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int? CodigoComprobanteRetencion { get; set; }

    public string IdProveedor { get; set; } = null!;

    public DateTime FechaPeriodo { get; set; }

    public string IdCompania { get; set; } = null!;

    public string NumeroFacturaUnica { get; set; } = null!;

    public string NumeroControlUnico { get; set; } = null!;

    public DateTime? FechaDocumentoUnica { get; set; }

    /// <summary>
    /// Anulado is a non-nullable bool here, unlike the byte flag of the same name in PagosCuenta,
    /// so it starts false on a new instance.
    /// </summary>
    public bool Anulado { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public string? NumerosFacturaComprobante { get; set; }

    public string? NumerosControlComprobante { get; set; }

    public DateTime? FechaDocumentoComprobante { get; set; }

    public virtual ICollection<MovimientosCuentaRetenciones> MovimientosCuentaRetenciones { get; set; } = new List<MovimientosCuentaRetenciones>();
}
