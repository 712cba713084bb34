/*
 * Records one tax charge paid within a company site: base amount, rate, tax amount, tariff,
 * currency, who made it and whether the company absorbed it. The charge can be tied to a cash
 * movement, a complementary cash movement or a PagosCuentaDetalle line through three nullable
 * identifiers. Each identifier is paired with an optional reference property.
 */
using System;

namespace PribeBex.DataContext.Mivonex.Entities;

public partial class PagosImpuestos
{
    public int IdPagoImpuesto { get; set; }

    public string IdImpuestoPagos { get; set; } = null!;

    public string IdCompania { get; set; } = null!;

    public string IdSedeCompania { get; set; } = null!;

    public int? IdMovimientoCaja { get; set; }

    public int? IdPagoCuentaDetalle { get; set; }

    public string MonedaTransaccion { get; set; } = null!;

    /// <summary>
    /// Valido and AsumidoPorLaEmpresa are non-nullable bools, so both start false on a new
    /// instance.
    /// </summary>
    public bool Valido { get; set; }

    public DateTime Fecha { get; set; }

    public decimal BaseImponible { get; set; }

    public decimal Alicuota { get; set; }

    public decimal Impuesto { get; set; }

    public string RealizadoPor { get; set; } = null!;

    public int IdTarifa { get; set; }

    public bool AsumidoPorLaEmpresa { get; set; }

    public int? IdMovimientoCajaComplemento { get; set; }

    public virtual CompaniasSede CompaniasSede { get; set; } = null!;

    public virtual MovimientoCajaComplemento? IdMovimientoCajaComplementoNavigation { get; set; }

    public virtual MovimientoCaja? IdMovimientoCajaNavigation { get; set; }

    public virtual PagosCuentaDetalle? IdPagoCuentaDetalleNavigation { get; set; }

    public virtual ImpuestosPagosTarifas ImpuestosPagosTarifas { get; set; } = null!;

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;
}
