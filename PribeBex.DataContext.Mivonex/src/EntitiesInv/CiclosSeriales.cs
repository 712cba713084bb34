/*
 * Records one cycle for an item's serial number, with its creation date and creator, an optional
 * earlier cycle code and reason, a byte active flag, and an optional Inventarios link through Inv.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public partial class CiclosSeriales
{
    public int IdCiclo { get; set; }

    public string IdItem { get; set; } = null!;

    public string Serial { get; set; } = null!;

    public DateTime FechaCreacion { get; set; }

    /// <summary>
    /// This is a string while IdCiclo is an int, so it is not typed as a direct reference to
    /// another row's key.
    /// </summary>
    public string? CodigoCicloAnterior { get; set; }

    public string? CreadoPor { get; set; }

    public byte Activo { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int? MotivoCiclo { get; set; }

    public string? Inv { get; set; }

    public virtual Inventarios? InvNavigation { get; set; }
}
