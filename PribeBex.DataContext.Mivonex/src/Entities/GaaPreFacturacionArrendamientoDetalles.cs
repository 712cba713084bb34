/*
 * Describes one line of a lease pre-billing: a concept, a description, an amount before VAT, a
 * quantity and VAT settings. It ties back to its header by IdPreFacturacion and to an Items entry
 * by IdConcepto.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class GaaPreFacturacionArrendamientoDetalles
{
    public int IdPreFacturacionDetalle { get; set; }

    public int IdPreFacturacion { get; set; }

    public string IdConcepto { get; set; } = null!;

    public string Descripcion { get; set; } = null!;

    public bool DescripcionModificada { get; set; }

    /// <summary>
    /// MontoSinIva and Cant are stored separately, and this class computes no line total, so
    /// callers multiply or sum them themselves.
    /// </summary>
    public decimal MontoSinIva { get; set; }

    public int Cant { get; set; }

    public bool ExentoIva { get; set; }

    public int Ivaclase { get; set; }

    public decimal Ivaalicuota { get; set; }

    public bool EsMontoArrendamiento { get; set; }

    public int AmbitoFacturar { get; set; }

    public bool PersistirSiguienteCiclo { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Items IdConceptoNavigation { get; set; } = null!;

    public virtual GaaPreFacturacionArrendamiento IdPreFacturacionNavigation { get; set; } = null!;
}
