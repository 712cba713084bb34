/*
 * Mutable record with no behavior: dates, amounts, retention totals, PrP and InteresMora settings,
 * and optional links to Documentos, Ventas and Compras records. Non-nullable DateTime and decimal
 * columns read DateTime.MinValue and 0 on a new instance. Its MovimientoCaja collection is the
 * inverse of MovimientoCaja.IdMovimientoCuentaNavigation and starts empty.
 */
namespace PribeBex.DataContext.Mivonex.EntitiesInv;

using System;
using System.Collections.Generic;

public class MovimientoCuenta
{
    public int IdMovimientoCuenta { get; set; }

    public string? IdCuenta { get; set; }

    public DateTime Fecha { get; set; }

    public DateTime Vencimiento { get; set; }

    public string Concepto { get; set; } = null!;

    public string? IdCliente { get; set; }

    public string? IdProveedor { get; set; }

    public string? IdPersonal { get; set; }

    public int? CodigoOrigen { get; set; }

    /// <summary>
    /// Monto and Cancelado are separate non-nullable decimals; the class computes no balance from
    /// them.
    /// </summary>
    public decimal Monto { get; set; }

    public decimal Cancelado { get; set; }

    /// <summary>
    /// Valido and Anulado are bytes here, while MovimientoCaja and MovimientoBancos store Anulado
    /// as bool, so filters differ in type between these records.
    /// </summary>
    public byte Valido { get; set; }

    public byte Anulado { get; set; }

    public DateTime? FechaValidacion { get; set; }

    public DateTime? FechaAnulacion { get; set; }

    public string? RealizadoPor { get; set; }

    public string? IdOrigenMovimientoCuenta { get; set; }

    public DateTime? FechaUltimoPago { get; set; }

    public string? IdCompania { get; set; }

    public decimal MontoBruto { get; set; }

    public decimal TotalRetencionesIva { get; set; }

    public decimal TotalRetencionesOtros { get; set; }

    public string? Documentos { get; set; }

    public byte AplicaPrP { get; set; }

    public decimal AlicuotaPrP { get; set; }

    public int DiasPrP { get; set; }

    public decimal DescuentoPrP { get; set; }

    /// <summary>
    /// Non-nullable string starting null through the null-forgiving initializer, even though the
    /// matching DescuentoPrPfecha is nullable.
    /// </summary>
    public string DescuentoPrPrealizadoPor { get; set; } = null!;

    public DateTime? DescuentoPrPfecha { get; set; }

    /// <summary>
    /// Doc1 and Doc2 each pair with a nullable Documentos navigation below; Doc3 has no navigation
    /// in this class.
    /// </summary>
    public int? Doc1 { get; set; }

    public int? Doc2 { get; set; }

    public int? Doc3 { get; set; }

    public byte InteresMoraAplicable { get; set; }

    public decimal InteresMoraPorcentaje { get; set; }

    public byte[] Rwvs { get; set; } = null!;

    public byte FacturarAlFiniquitarPago { get; set; }

    public string? IdSedeCompania { get; set; }

    public int? IdLoteTransporte { get; set; }

    public string? Cobrador { get; set; }

    public int? IdVenta { get; set; }

    public int? IdCompra { get; set; }

    public int? IdPagoComision { get; set; }

    public string? IdDefinicionNomina { get; set; }

    public DateTime? NominaMes { get; set; }

    public int? NominaPeriodoMes { get; set; }

    public int? NominaidContratacion { get; set; }

    public bool ReconversionAplicada { get; set; }

    public decimal MonedaTasaDeCambio { get; set; }

    /// <summary>
    /// MonedaTasaDeCambioMercado and MonedaTransaccion are non-nullable strings that start null;
    /// only MonedaTransaccion pairs with a navigation, whose inverse is Monedas.MovimientoCuenta.
    /// </summary>
    public string MonedaTasaDeCambioMercado { get; set; } = null!;
    public int? IdOrdenServicio { get; set; }
    public string MonedaTransaccion { get; set; } = null!;

    public int? IdEstadia { get; set; }

    public int? ComisionCobranzaOrigenBase { get; set; }

    public decimal? ComisionCobranzaBase { get; set; }

    public decimal? ComisionCobranzaPorcentaje { get; set; }

    public decimal? ComisionCobranzaMonto { get; set; }

    public virtual Documentos? Doc1Navigation { get; set; }

    public virtual Documentos? Doc2Navigation { get; set; }

    public virtual Compras? IdCompraNavigation { get; set; }

    public virtual Ventas? IdVentaNavigation { get; set; }

    public virtual Monedas MonedaTransaccionNavigation { get; set; } = null!;

    public virtual ICollection<MovimientoCaja> MovimientoCaja { get; set; } = new List<MovimientoCaja>();
}
