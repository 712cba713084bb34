/*
 * Holds one cash operation type: byte? settings, an int DireccionFondo, and a change stamp made of
 * ModificadoPor and ModificadoFecha.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OperacionCaja
{
    public string IdOperacionCaja { get; set; } = null!;

    public string? Descripcion { get; set; }

    public byte? Entrada { get; set; }

    public byte? Sistema { get; set; }

    public byte? RequiereBeneficiario { get; set; }

    public byte? RequiereProveedor { get; set; }

    public byte? RequiereInfo { get; set; }

    public byte? RequiereDocumento { get; set; }

    public byte? Usuario { get; set; }

    /// <summary>
    /// Rwvs is non-nullable but starts as null through null!, so a newly built instance carries
    /// null here until it is assigned.
    /// </summary>
    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int DireccionFondo { get; set; }
}
