using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;

/// <summary>
/// Cierre de una caja: conceptos por sección y totales por moneda.
/// </summary>
public class CierreDeCaja
{
    public int? Jornada { get; set; }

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
