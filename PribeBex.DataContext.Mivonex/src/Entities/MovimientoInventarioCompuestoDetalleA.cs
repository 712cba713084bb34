/*
 * Describes one component item of an inventory line: its quantity, unit, costs, option text, layer
 * code and stock balance. Each row points back to its line through
 * IdMovimientoInventarioNavigation and may also reference an ItemsUnidadesInvCapas record.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MovimientoInventarioCompuestoDetalleA
{
    public int IdMovimientoInventario { get; set; }

    public string IdItem { get; set; } = null!;

    public decimal? Cant { get; set; }

    public decimal? CostoUnitario { get; set; }

    public decimal? ExtCostoUnitario { get; set; }

    public string IdUnidad { get; set; } = null!;

    public byte EsMp { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public string ModificadoPor { get; set; } = null!;

    public DateTime? ModificadoFecha { get; set; }

    public decimal? CostoUnitarioProm { get; set; }

    public string Opcion { get; set; } = null!;

    public string Inv { get; set; } = null!;

    public string ItemCapaCodigo { get; set; } = null!;

    /// <summary>
    /// SaldoExistencia is nullable while TieneSaldoExistencia is a non-null bool, so the flag can
    /// be true with no balance stored. Both need checking before the value is used.
    /// </summary>
    public decimal? SaldoExistencia { get; set; }

    public bool TieneSaldoExistencia { get; set; }

    public bool MostrarCantidadOpcion { get; set; }

    public decimal? PrecioUnitario { get; set; }

    public int Id { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; } = null!;

    public virtual ItemsUnidadesInvCapas? ItemsUnidadesInvCapas { get; set; }
}
