/*
 * Holds one component line of a MovimientoInventarioA row: the item, quantity, unit and costs
 * recorded for it. A movement can own many of these through its
 * MovimientoInventarioCompuestoDetalleA collection.
 */
using System;

namespace PribeBex.DataContext.Mivonex.EntitiesInv;

public class MovimientoInventarioCompuestoDetalleA
{
    public int IdMovimientoInventario { get; set; }

    public string IdItem { get; set; }

    public decimal? Cant { get; set; }

    /// <summary>
    /// Aplica a tipo 1 y para costos
    /// </summary>
    public decimal? CostoUnitario { get; set; }

    public decimal? ExtCostoUnitario { get; set; }

    public string IdUnidad { get; set; }

    public byte EsMp { get; set; }

    public byte[] Rwvs { get; set; }

    public string ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public decimal? CostoUnitarioProm { get; set; }

    public string Opcion { get; set; }

    /// <summary>
    /// This integer column sits beside IdMovimientoInventario, since several lines can share the
    /// same movement.
    /// </summary>
    public int Id { get; set; }

    public string Inv { get; set; }

    public string ItemCapaCodigo { get; set; }

    /// <summary>
    /// Nullable value paired with the TieneSaldoExistencia flag, the same pairing used on
    /// MovimientoInventarioA.
    /// </summary>
    public decimal? SaldoExistencia { get; set; }

    public bool TieneSaldoExistencia { get; set; }

    public bool MostrarCantidadOpcion { get; set; }

    public decimal? PrecioUnitario { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; }

    public virtual ItemsUnidadesInvCapas ItemsUnidadesInvCapas { get; set; }
}
