/*
 * Records one serial number used on an inventory line, with its state flags, current warehouse,
 * optional cycle, IdItemCompuesto item and inventory code. It references the line, the item, the
 * inventory and, when IdCiclo is set, a CiclosSeriales record.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoInventarioSerialesA
{
    public int IdMovimientoInventario { get; set; }

    public string Serial { get; set; } = null!;

    /// <summary>
    /// Estado, Faltante and Activo are byte?, so a null matches no number. A check such as Activo
    /// == 0 is false for null.
    /// </summary>
    public byte? Estado { get; set; }

    public string? Hex { get; set; }

    public string DepositoActual { get; set; } = null!;

    public byte? Faltante { get; set; }

    public int? Tipo { get; set; }

    public byte? Activo { get; set; }

    public string IdItemCompuesto { get; set; } = null!;

    public byte[] Rwvs { get; set; } = null!;

    public string ModificadoPor { get; set; } = null!;

    public DateTime? ModificadoFecha { get; set; }

    public int? IdCiclo { get; set; }

    public string Inv { get; set; } = null!;

    public virtual CiclosSeriales? IdCicloNavigation { get; set; }

    public virtual Items IdItemCompuestoNavigation { get; set; } = null!;

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; } = null!;

    public virtual Inventarios InvNavigation { get; set; } = null!;
}
