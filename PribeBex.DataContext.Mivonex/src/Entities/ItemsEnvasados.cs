using System;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// One packaging run, turning stock from one item, unit and layer into another item, unit and
/// layer.
/// </summary>
public class ItemsEnvasados
{
    public int IdItemEnvasado { get; set; }

    /// <summary>
    /// Fecha de generación del item envasado
    /// </summary>
    public DateTime Fecha { get; set; }

    /// <summary>
    /// ID de personal que generó el item envasado
    /// </summary>
    public string RealizadoPor { get; set; } = null!;

    /// <summary>
    /// ID Inventario donde se creo el item envasado
    /// </summary>
    public string Inv { get; set; } = null!;

    /// <summary>
    /// ID Item que se envasó
    /// </summary>
    public string IdItem { get; set; } = null!;

    /// <summary>
    /// Deposito donde se envasó
    /// </summary>
    public string IdDeposito { get; set; } = null!;

    /// <summary>
    /// Unidad de venta del item que se envasó
    /// </summary>
    public string IdUnidad { get; set; } = null!;

    /// <summary>
    /// Codigo de capa del item que se envasó
    /// </summary>
    public string ItemCapaCodigo { get; set; } = null!;

    /// <summary>
    /// Inventory of the packaged item; unlike Inv it is nullable.
    /// </summary>
    public string InvEnvase { get; set; }

    /// <summary>
    /// ID Item que generado en el envasado
    /// </summary>
    public string IdItemEnvase { get; set; } = null!;

    /// <summary>
    /// Deposito de almacenamiento del item envasado
    /// </summary>
    public string IdDepositoEnvase { get; set; } = null!;

    /// <summary>
    /// Unidad de venta del item envasado
    /// </summary>
    public string IdUnidadEnvase { get; set; } = null!;

    /// <summary>
    /// Código de capa del item envasado
    /// </summary>
    public string ItemCapaCodigoEnvase { get; set; } = null!;

    /// <summary>
    /// Lista de precios del item que se va a van a transladar al item envasado
    /// </summary>
    public string IdLista { get; set; } = null!;

    /// <summary>
    /// El costo que quedó en la unidad de venta del item envasado
    /// </summary>
    public decimal CostoUnitario { get; set; }

    /// <summary>
    /// Lista antigua eliminada
    /// </summary>
    public decimal PrecioUnitario { get; set; }

    /// <summary>
    /// El peso unitario que quedó en la unidad de venta del item envasado
    /// </summary>
    public decimal Peso { get; set; }

    /// <summary>
    /// La tara unitaria que quedó en la unidad de venta del item envasado
    /// </summary>
    public decimal Tara { get; set; }

    /// <summary>
    /// Las horas que se demoró el envasado
    /// </summary>
    public int? Horas { get; set; }

    /// <summary>
    /// Si está valor es diferente de NULL, entonces el envasado ya se considerará como entregado y la existencia será afectada de los respectivos items
    /// </summary>
    public int? IdMovimientoInventario { get; set; }

    /// <summary>
    /// Fields that carry tax exemption, class, forced barcode and foreign currency pricing over to
    /// the packaged item.
    /// </summary>
    public bool Exento { get; set; }

    public int ClaseI { get; set; }

    public string ForzarGtin { get; set; }

    public string PrecioMonedaExtranjera { get; set; }

    /// <summary>
    /// Only meaningful when PrecioMonedaExtranjera is set.
    /// </summary>
    public decimal? PrecioMonedaExtranjeraTasaCambio { get; set; }

    public string PrecioMonedaExtranjeraMercado { get; set; }

    /// <summary>
    /// Cantidades and CantidadesNavigation are quantity rows for the source side and for the
    /// packaged side.
    /// </summary>
    public virtual Cantidades Cantidades { get; set; }

    public virtual Cantidades CantidadesNavigation { get; set; }

    public virtual MovimientoInventarioA IdMovimientoInventarioNavigation { get; set; }

    public virtual Monedas PrecioMonedaExtranjeraNavigation { get; set; }
}
