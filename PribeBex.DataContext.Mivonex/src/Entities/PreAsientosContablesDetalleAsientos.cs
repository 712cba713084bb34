/*
 * One entry within a pre-entry detail: it repeats the company, instance, Anno, Mes and Quincena of
 * its header and adds entry and sub-entry numbers, auxiliary codes, flow type and direction, fact
 * type, the document and the affected document, amounts and taxes, bank data, retention concepts
 * and rounding. It points to its PreAsientosContablesDetalle and to a voucher segment.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PreAsientosContablesDetalleAsientos
{
    public string IdCompania { get; set; } = null!;

    public Guid InstanciaDb { get; set; }

    public int Anno { get; set; }

    public int Mes { get; set; }

    public int Quincena { get; set; }

    public int NumeroAsiento { get; set; }

    public int NumeroSubAsiento { get; set; }

    public string AuxCliente { get; set; } = null!;

    public string AuxProveedor { get; set; } = null!;

    public string AuxPersonal { get; set; } = null!;

    public bool EsReverso { get; set; }

    public int TipoFlujo { get; set; }

    public string? IdTipoHecho { get; set; }

    public string? IdSubTipoHecho { get; set; }

    /// <summary>
    /// These four document fields mirror the four DocumentoAfectado fields below; all eight are
    /// nullable, so an entry may name neither, one or both documents.
    /// </summary>
    public int? TipoDocumento { get; set; }

    public string? NumeroDocumento { get; set; }

    public string? ControlDocumento { get; set; }

    public DateTime? FechaDocumento { get; set; }

    public int? TipoDocumentoAfectado { get; set; }

    public string? NumeroDocumentoAfectado { get; set; }

    public string? ControlDocumentoAfectado { get; set; }

    public DateTime? FechaDocumentoAfectado { get; set; }

    public string Concepto { get; set; } = null!;

    /// <summary>
    /// TotalMonto always has a value, while DescuentoAplicado, TotalIva, TotalIvaretenido,
    /// TotalComisionBancaria and TotalIslrretenido are nullable and may be absent.
    /// </summary>
    public decimal TotalMonto { get; set; }

    public decimal? DescuentoAplicado { get; set; }

    public decimal? TotalIva { get; set; }

    public decimal? TotalIvaretenido { get; set; }

    public decimal? TotalComisionBancaria { get; set; }

    public string? Banco { get; set; }

    public string? CuentaBancaria { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int DireccionFlujo { get; set; }

    public string RetencionIslrbancoConcepto { get; set; } = null!;

    public string RetencionIslrsujetoConcepto { get; set; } = null!;

    public int? RetencionIslrsujetoPersona { get; set; }

    public int? RetencionIslrsujetoDomicilio { get; set; }

    public bool AsignarCuentaContable { get; set; }

    public string AuxSede { get; set; } = null!;

    public string DescripcionAuxiliar { get; set; } = null!;

    public string AuxDepartamento { get; set; } = null!;

    public decimal? TotalIslrretenido { get; set; }

    /// <summary>
    /// Exacto and Redondeo are both non-nullable, so every row carries a flag and a rounding
    /// amount, zero or not.
    /// </summary>
    public bool Exacto { get; set; }

    public decimal Redondeo { get; set; }

    public int IdSegmentoComprobante { get; set; }

    public virtual SegmentosComprobantesContables IdSegmentoComprobanteNavigation { get; set; } = null!;

    public virtual PreAsientosContablesDetalle PreAsientosContablesDetalle { get; set; } = null!;
}
