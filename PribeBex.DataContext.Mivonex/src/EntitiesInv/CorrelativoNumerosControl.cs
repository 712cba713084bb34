/*
 * Stores one numbering range for a document and segment at a company site: bounds, current number,
 * prefix, validity dates and an optional pointer to another document's numbering.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class CorrelativoNumerosControl
{
    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public string Serie { get; set; } = null!;

    public int IdDocumento { get; set; }

    public int IdSegmento { get; set; }

    /// <summary>
    /// Desde, Hasta and NumeroActual are plain ints; nothing keeps NumeroActual within Desde to
    /// Hasta or advances it.
    /// </summary>
    public int Desde { get; set; }

    public int Hasta { get; set; }

    public int NumeroActual { get; set; }

    public int DigitosControl { get; set; }

    public string Titulo { get; set; } = null!;

    public string? Prefijo { get; set; }

    public DateTime? SecuenciaVence { get; set; }

    public string? ResolucionNumero { get; set; }

    public DateTime? ResolucionFecha { get; set; }

    public DateTime? SecuenciaInicia { get; set; }

    public string ClaveAcceso { get; set; } = null!;

    public int? UsarNumeracionOtroDocumento { get; set; }

    public int? UsarNumeracionOtroSegmento { get; set; }
}
