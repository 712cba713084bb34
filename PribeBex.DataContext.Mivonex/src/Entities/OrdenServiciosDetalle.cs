/*
 * Holds one line of a service order. It records the item and price list, quantity, prices before
 * and after discount and tax, costs and profit split, dimensions, goods-swap item and unit codes,
 * and an optional budget link. Child collections hold the notes, instalments, installation pieces
 * and supplies for the line.
 */
using System.Collections.Generic;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServiciosDetalle
{
    public int IdOrdenServicioDetalle { get; set; }

    /// <summary>
    /// IdOrden is a non-nullable int that pairs with the required IdOrdenNavigation, so a line
    /// always carries an order id, which defaults to 0 until set.
    /// </summary>
    public int IdOrden { get; set; }

    public int? Tipo { get; set; }

    public int? Estado { get; set; }

    public string? IdItem { get; set; }

    public string? IdLista { get; set; }

    public byte? TieneDescripcion { get; set; }

    public string? Descripcion { get; set; }

    /// <summary>
    /// Cant and the price and total fields are nullable decimals, so any of them can be absent. The
    /// class does not compute Neto or MasImpuesto from the others.
    /// </summary>
    public decimal? Cant { get; set; }

    public byte? Exento { get; set; }

    public decimal? PrecioUnitario { get; set; }

    public decimal? DescuentoUnitario { get; set; }

    public decimal? PrecioTotalNeto { get; set; }

    public decimal? DescuentoTotalNeto { get; set; }

    public decimal? Neto { get; set; }

    public decimal? MasImpuesto { get; set; }

    public byte? PrecioModificadoManual { get; set; }

    public string? PrecioModificadoManualPor { get; set; }

    public string? IdDeposito { get; set; }

    public decimal? CostoUnitario { get; set; }

    public decimal? UtilidadEmpresa { get; set; }

    public decimal? UtilidadServidores { get; set; }

    public string? Aux01String { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    /// <summary>
    /// The cost fields from here on are non-nullable decimals that default to 0, unlike the
    /// nullable pricing fields above.
    /// </summary>
    public decimal CostoUnitarioDeducibleTdc { get; set; }

    public decimal CostoInsumos { get; set; }

    public int? InsumoIdordenServicioDetalle { get; set; }

    public int ClaseI { get; set; }

    public byte SoloLectura { get; set; }

    public decimal CostoLab { get; set; }

    public string? PrimerPersonal { get; set; }

    public decimal CostoUnitarioDeducibleTdcpersonal { get; set; }

    public decimal MontoPagadoFactura { get; set; }

    public decimal MontoPagadoAdelanto { get; set; }

    public byte AplicaDimension { get; set; }

    /// <summary>
    /// DimensionX and DimensionY are whole ints that default to 0. ModoCantX1, ModoCantY2 and
    /// ModoCantZ3 are nullable decimals, so only they can hold a fractional measure such as 1.5.
    /// </summary>
    public int DimensionX { get; set; }

    public int DimensionY { get; set; }

    public string? DimensionTexto { get; set; }

    public decimal? ModoCantX1 { get; set; }

    public decimal? ModoCantY2 { get; set; }

    public decimal? ModoCantZ3 { get; set; }

    public string? ModoCantTexto { get; set; }

    public byte UtilizaBalanzaVenta { get; set; }

    public string? Ubicacion { get; set; }

    public string? CambioItemEntra { get; set; }

    public string? CambioUnidadEntra { get; set; }

    public string? CambioItemSale { get; set; }

    public string? CambioUnidadSale { get; set; }

    /// <summary>
    /// IdPresupuesto goes with IdPresupuestoNavigation, and the OrdenServiciosDetalle collection of
    /// OrdenServiciosPresupuesto is the other side of that link.
    /// </summary>
    public int? IdPresupuesto { get; set; }

    public virtual Items? IdItemNavigation { get; set; }

    public virtual ListaDePrecios? IdListaNavigation { get; set; }

    public virtual OrdenServicios IdOrdenNavigation { get; set; } = null!;

    public virtual OrdenServiciosPresupuesto? IdPresupuestoNavigation { get; set; }

    public virtual ICollection<OrdenServiciosDetalleAnotaciones> OrdenServiciosDetalleAnotaciones { get; set; } = new List<OrdenServiciosDetalleAnotaciones>();

    public virtual ICollection<OrdenServiciosDetalleCuotas> OrdenServiciosDetalleCuotas { get; set; } = new List<OrdenServiciosDetalleCuotas>();

    public virtual ICollection<OrdenServiciosDetalleInstalaciones> OrdenServiciosDetalleInstalaciones { get; set; } = new List<OrdenServiciosDetalleInstalaciones>();

    public virtual ICollection<OrdenServiciosDetalleInsumos> OrdenServiciosDetalleInsumos { get; set; } = new List<OrdenServiciosDetalleInsumos>();
}
