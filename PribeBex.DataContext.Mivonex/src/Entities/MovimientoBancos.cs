using System;

namespace PribeBex.DataContext.Mivonex.Entities;

/// <summary>
/// Movimientos Bancarios
/// </summary>
public partial class MovimientoBancos
{
    public int IdMovimiento { get; set; }

    /// <summary>
    /// Required bank-account code; the account navigation below depends on it.
    /// </summary>
    public string IdCb { get; set; } = null!;

    public int? IdCuenta { get; set; }

    public string? IdFormaDePago { get; set; }

    public string? IdBanco { get; set; }

    public string? IdTarjeta { get; set; }

    /// <summary>
    /// Número del Movimiento
    /// </summary>
    public string? Documento { get; set; }

    /// <summary>
    /// Informacion adicional. Por ejemplo cuando se indica Entrada o Salida de efectivo en Existencia, se indica en este campo
    /// </summary>
    public string InfoAdic { get; set; } = null!;

    public decimal? Monto { get; set; }

    public DateTime? Fecha { get; set; }

    /// <summary>
    /// Nullable direction; null means neither entry nor exit is recorded.
    /// </summary>
    public bool? Entrada { get; set; }

    public string? RealizadoPor { get; set; }

    public string? Beneficiario { get; set; }

    /// <summary>
    /// Operaciones que se realizan en los bancos, por ejemplo ENTRADAS POR EFECTIVO EN EXISTENCIA, SALIDA POR ERROGACION BANCARIA.
    /// </summary>
    public string? IdOperacionBanco { get; set; }

    public int? IdJornada { get; set; }

    /// <summary>
    /// Código de la compañía que posee la cuenta relacionada con el movimiento
    /// </summary>
    public string? IdCompania { get; set; }

    /// <summary>
    /// La fecha en la que el movimiento queda disponible  para la conciliación bancaria.
    /// </summary>
    public DateTime? FechaLiberacion { get; set; }

    public int? IdCaja { get; set; }

    /// <summary>
    /// Se indica cuando el movimiento es por compra. En conjunto con el IdVenta. asegura la relacion en la tabla CAJAS
    /// </summary>
    public int? IdCompra { get; set; }

    /// <summary>
    /// Indica el código del pago cuenta que origino este movimiento.
    /// </summary>
    public int? IdPagoCuenta { get; set; }

    public bool? Conciliado { get; set; }

    /// <summary>
    /// Who reconciled, when, and the difference found; they go with Conciliado.
    /// </summary>
    public string? ConciliadoPor { get; set; }

    public DateTime? FechaConciliado { get; set; }

    /// <summary>
    /// Difference left when reconciling; null when no reconciliation has been recorded.
    /// </summary>
    public decimal? DiferenciaConciliado { get; set; }

    /// <summary>
    /// 0 - Todas las jornadas
    /// 1 - Sólo jornadas por esa pantalla
    /// 2 - Se utiliza para las operaciones Sistemáticas de Punto de Venta (Existencia, etc.), permite saber cual fué la jornada a pesar de que ocurra un cierre forzado.
    /// </summary>
    public byte? Ventana { get; set; }

    /// <summary>
    /// Nullable balance values stored with the movement.
    /// </summary>
    public decimal? Sa { get; set; }

    public decimal? Si { get; set; }

    public decimal? Sf { get; set; }

    public string? IdErogacion { get; set; }

    /// <summary>
    /// Nullable initial amount kept beside Monto.
    /// </summary>
    public decimal? MontoInicial { get; set; }

    /// <summary>
    /// Base del retencion por el IGTF, solo para venezuela
    /// </summary>
    public decimal? BaseRetencion { get; set; }

    /// <summary>
    /// Retencion de impuestos por el IGTF
    /// </summary>
    public decimal? Retencion { get; set; }

    /// <summary>
    /// Base and amount of a further withholding, separate from the IGTF pair above.
    /// </summary>
    public decimal? BaseRetencionImpuesto { get; set; }

    public decimal? RetencionImpuesto { get; set; }

    public decimal? Iva { get; set; }

    /// <summary>
    /// Row version column; a concurrent update fails when this value no longer matches the one
    /// read.
    /// </summary>
    public byte[] Rwvs { get; set; } = null!;

    public string? ModificadoPor { get; set; }

    public DateTime? ModificadoFecha { get; set; }

    /// <summary>
    /// Comision que cobra el banco
    /// </summary>
    public decimal BaseComision { get; set; }

    /// <summary>
    /// Commission amount, required like its base; zero records no commission.
    /// </summary>
    public decimal MontoComision { get; set; }

    public string IdSedeCompania { get; set; } = null!;

    public int? IdLoteTransporte { get; set; }

    /// <summary>
    /// Voided movements stay in the table; the flag and date mark the cancellation.
    /// </summary>
    public bool Anulado { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    /// <summary>
    /// Required exchange factor tied to MonedaTransaccion, which must name an existing currency.
    /// </summary>
    public decimal FactorCambio { get; set; }

    public string MonedaTransaccion { get; set; } = null!;

    public virtual CuentasBancos IdCbNavigation { get; set; } = null!;

    public virtual ErogacionBancos? IdErogacionNavigation { get; set; }

    public virtual OperacionBancos? IdOperacionBancoNavigation { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;
}
