/*
 * Header of a pre-entry batch for a company and database instance over an Anno, Mes and Quincena,
 * with its creation date, movement count, edit tracking and detail rows.
 */
using System;
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PreAsientosContables
{
    public string IdCompania { get; set; } = null!;

    public Guid InstanciaDb { get; set; }

    public int Anno { get; set; }

    public int Mes { get; set; }

    public int Quincena { get; set; }

    public DateTime FechaCreacion { get; set; }

    public int TotalMovimientos { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Nullable; when set, AsientoAsignadoNavigation resolves it to an AsientosContables.
    /// </summary>
    public int? AsientoAsignado { get; set; }

    public virtual AsientosContables? AsientoAsignadoNavigation { get; set; }

    public virtual ICollection<PreAsientosContablesDetalle> PreAsientosContablesDetalle { get; set; } = new List<PreAsientosContablesDetalle>();
}
