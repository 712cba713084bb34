/*
 * Ties a serial string to one MovimientoInventarioA row, with its state flags and the deposit
 * holding it. It also links to a serial cycle, a compound item and an inventory.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class MovimientoInventarioSerialesA
{
    public int IdMovimientoInventario { get; set; }

    public string Serial { get; set; }

    public byte? Estado { get; set; }

    public string Hex { get; set; }

    public string DepositoActual { get; set; }

    public byte? Faltante { get; set; }

    public int? Tipo { get; set; }

    public byte? Activo { get; set; }

    public string IdItemCompuesto { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public int? IdCiclo { get; set; }

    /// <summary>
    /// Inv pairs with InvNavigation, the same Inventarios link that MovimientoInventarioA carries.
    /// </summary>
    public string Inv { get; set; }

    public virtual CiclosSeriales IdCicloNavigation { get; set; }

    public virtual Items IdItemCompuestoNavigation { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; }

    public virtual Inventarios InvNavigation { get; set; }
}
