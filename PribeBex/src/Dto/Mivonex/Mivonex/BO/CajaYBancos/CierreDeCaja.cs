using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;

/// <summary>
/// Cierre de una caja: conceptos por sección y totales por moneda.
/// </summary>
public class CierreDeCaja
{
    public int? Jornada { get; set; }

    public string? CodigoCaja { get; set; }

    public string? CodigoCompania { get; set; }

    public string? CodigoSede { get; set; }

    /// <summary>
    /// Del primer al último movimiento incluido en el cierre.
    /// </summary>
    public RangoFechasModel? RangoFechas { get; set; }

    public string? DescriptorPeriodo { get; set; }

    /// <summary>
    /// El último movimiento de cierre registrado en la caja; los movimientos posteriores son los abiertos.
    /// </summary>
    public int? CodigoUltimoCierre { get; set; }

    public int? JornadaAnterior { get; set; }

    public DateTime? FechaCierreJornadaAnterior { get; set; }

    public int? JornadaSiguiete { get; set; }

    public DateTime? FechaCierreJornadaSiguiente { get; set; }

    /// <summary>
    /// Saldo por medio de pago y moneda, para cuadrar la caja.
    /// </summary>
    public List<MontoMonedaMedioDePago> Cuadre { get; set; } = [];

    /// <summary>
    /// Saldo de la caja en moneda local: la suma del cuadre.
    /// </summary>
    public decimal SaldoMonedaLocal => Cuadre?.Sum(c => c.MontoMonedaLocal) ?? 0m;

    /// <summary>
    /// Lote de transporte con que se cerró la caja.
    /// </summary>
    public int? NumeroDeComprobanteTransporte { get; set; }

    /// <summary>
    /// Por qué no se pudo cerrar la caja, si falló.
    /// </summary>
    public string? MensajeError { get; set; }

    public TotalesPorMonedaModel Fondeos { get; set; } = new() { Titulo = "FONDEOS" };

    public TotalesPorMonedaModel Ingresos { get; set; } = new() { Titulo = "INGRESOS" };

    public TotalesPorMonedaModel Egresos { get; set; } = new() { Titulo = "EGRESOS" };

    public TotalesPorMonedaModel Retiros { get; set; } = new() { Titulo = "RETIROS" };

    /// <summary>
    /// Ingresos más egresos de la jornada.
    /// </summary>
    public TotalesPorMonedaModel TotalJornada { get; set; } = new() { Titulo = "TOTAL JORNADA" };

    /// <summary>
    /// Fondeos, jornada y retiros.
    /// </summary>
    public TotalesPorMonedaModel TotalCaja { get; set; } = new() { Titulo = "TOTAL CAJA" };

    public TotalesPorMonedaModel IngresoCajaUsd { get; set; } = new() { Titulo = "INGRESOS MONEDA EXTRANJERA" };

    public TotalesPorMonedaModel EgresoCajaUsd { get; set; } = new() { Titulo = "EGRESOS MONEDA EXTRANJERA" };

    public TotalesPorMonedaModel EgresosGenerales { get; set; } = new() { Titulo = "OTROS EGRESOS" };

    public TotalesPorMonedaModel TotalCajaUsd { get; set; } = new() { Titulo = "TOTAL MONEDA EXTRANJERA" };

    public TotalesPorMonedaModel Propinas { get; set; } = new() { Titulo = "PROPINAS" };

    public OperacionesVentas OperacionesVentas { get; set; } = new();

    public List<CantidadConceptoMontoModel>? ArticulosVendidos { get; set; }
}

/// <summary>
/// Número de operaciones de venta de una jornada.
/// </summary>
public class OperacionesVentas
{
    public int Ventas { get; set; }

    public int Devoluciones { get; set; }

    public int Anulaciones { get; set; }

    public bool HayOperaciones => Ventas != 0 || Devoluciones != 0 || Anulaciones != 0;
}
