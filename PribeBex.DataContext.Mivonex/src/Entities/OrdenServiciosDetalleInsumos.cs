/*
 * Lists a supply used by one service order line. It holds an item and unit, quantity and unit
 * cost, an optional deposit, and optional links to a goods exit, a lab purchase and a
 * PagoInsumosServicios payment.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class OrdenServiciosDetalleInsumos
{
    public int IdOrdenServicioDetalle { get; set; }

    public string IdItem { get; set; } = null!;

    public string IdUnidad { get; set; } = null!;

    public decimal Cant { get; set; }

    public decimal CostoUnitario { get; set; }

    public byte[]? Rwvs { get; set; }

    public string? IdDeposito { get; set; }

    /// <summary>
    /// CostoFinal and EsInsumo are non-nullable bytes, so they start at 0 on a new instance.
    /// </summary>
    public byte CostoFinal { get; set; }

    public int? IdSalida { get; set; }

    public byte EsInsumo { get; set; }

    public int? IdCompraLaboratorio { get; set; }

    public int? IdPagoInsumo { get; set; }

    public int Id { get; set; }

    public virtual Compras? IdCompraLaboratorioNavigation { get; set; }

    public virtual OrdenServiciosDetalle IdOrdenServicioDetalleNavigation { get; set; } = null!;

    public virtual PagoInsumosServicios? IdPagoInsumoNavigation { get; set; }

    public virtual EgresoMercancia? IdSalidaNavigation { get; set; }

    public virtual ItemsUnidades ItemsUnidades { get; set; } = null!;
}
