/*
 * Marks an item as modified for a Puntos row, reached through both navigations. It holds a
 * creation time, an optional last delivery time and audit fields.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public class ItemModificadoPunto
{
    public string IdItem { get; set; } = null!;

    public string IdPunto { get; set; } = null!;

    /// <summary>
    /// Stored as a byte here, while ItemModificadoDbexterna uses a bool for its Activo.
    /// </summary>
    public byte Activo { get; set; }

    public DateTime FechaCreacion { get; set; }

    public DateTime? FechaUltimaEntrega { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public virtual Items IdItemNavigation { get; set; } = null!;

    public virtual Puntos IdPuntoNavigation { get; set; } = null!;
}
