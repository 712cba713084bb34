/*
 * Records one installation piece of a service order line. It holds an item and unit, a theoretical
 * quantity and dimensions, the quantity and dimensions after cutting, a unit price and the
 * discount applied.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServiciosDetalleInstalaciones
{
    public int IdOrdenServicioDetalleInstalacion { get; set; }

    public int IdOrdenServicioDetalle { get; set; }

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public string Etiqueta { get; set; } = null!;

    public int ModalidadCantidad { get; set; }

    public decimal CantidadTeorica { get; set; }

    /// <summary>
    /// The theoretical and cut dimensions are nullable decimals while CantidadTeorica and
    /// CantidadDespiece are not, so a piece can have a quantity but no dimensions.
    /// </summary>
    public decimal? DimensionXteorica { get; set; }

    public decimal? DimensionYteorica { get; set; }

    public decimal PrecioUnitario { get; set; }

    public byte DespieceRealizado { get; set; }

    public string? DespieceRealizadoPor { get; set; }

    public DateTime? DespieceRealizadoFecha { get; set; }

    public decimal CantidadDespiece { get; set; }

    public decimal? DimensionXdespiece { get; set; }

    public decimal? DimensionYdespiece { get; set; }

    public string? Observaciones { get; set; }

    /// <summary>
    /// Rwvs is nullable here, unlike most of these entities.
    /// </summary>
    public byte[]? Rwvs { get; set; }

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    public byte MostrarEnPresupuesto { get; set; }

    public decimal PorcentajeDescuentoAplicado { get; set; }

    public byte PrecioEstablecidoManual { get; set; }

    public virtual OrdenServiciosDetalle IdOrdenServicioDetalleNavigation { get; set; } = null!;

    public virtual ItemsUnidades ItemsUnidades { get; set; } = null!;
}
