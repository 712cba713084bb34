/*
 * One entry queued for fiscal printing at a station. It either points to a sale or carries raw
 * text, and it flags annulment, in-use state, document type and point-of-sale origin.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class ColaImpresionFiscal
{
    public string IdEstacion { get; set; } = null!;

    public DateTime? Fecha { get; set; }

    /// <summary>
    /// Nullable byte; null is distinct from 0.
    /// </summary>
    public byte? EnUso { get; set; }

    public byte EsAnulacion { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int IdCola { get; set; }

    /// <summary>
    /// Nullable, so an entry can exist with no sale; EsTexto and Texto cover that case.
    /// </summary>
    public int? IdVenta { get; set; }

    public bool EsTexto { get; set; }

    /// <summary>
    /// Non-nullable, yet it is initialized with null!, so it still holds null until assigned.
    /// </summary>
    public string Texto { get; set; } = null!;

    public int? TipoDocumento { get; set; }

    public bool PuntoDeVenta { get; set; }

    public virtual Ventas? IdVentaNavigation { get; set; }
}
